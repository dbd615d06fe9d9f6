/*
 * Implements ribbon callbacks for a PowerPoint add-in: exporting chart data to an Excel file,
 * inserting chart shapes laid out on the current slide, inserting a single chart picture with data
 * and opening it in the chart editor, and emailing selected slides as a trimmed copy of the
 * presentation. Most commands first close any open chart editor through
 * MainAddIn.chartEditor.SaveAndClose, then work on the PowerPoint application held in the ppt
 * field. Public entry points hand their Do counterparts to UndoEntry.ExecuteMethod or
 * ThreadEntry.ExecuteMethod. Chart XML text is read from files listed in SampleChartXmls and
 * stored in shape tags. The email path reuses ConvertToPNG or UngroupPriravioCharts on its
 * temporary copy. Shared MainAddIn flags (creatingchart, slidechanging, selectionchanging) are
 * raised while a command runs and cleared in finally blocks.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PPT = Microsoft.Office.Interop.PowerPoint;
using Outlook = Microsoft.Office.Interop.Outlook;

using SYROREL.Utils.Debugging;
using SYROREL.Utils;

using Microsoft.Office.Core;

using Wizard2004;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace WizardAddin
{
    public partial class WizardRibbon : Microsoft.Office.Core.IRibbonExtensibility
    {
        /// <summary>
        /// Exports the chart data of the active presentation to an .xlsx file the user picks. It
        /// builds a description text from the source path, last-write time and size, proposes a
        /// file name derived from the presentation path, and passes both to
        /// ChartToExcel.SaveToExcel. It then shows one of three messages: success, no chart data,
        /// or failure.
        /// </summary>
        public void ExportToExcel(Microsoft.Office.Core.IRibbonControl control)
        {
            // An empty presentation has nothing to export, so the method returns before any dialog
            // or cursor change.
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }

            if (ppt.ActivePresentation != null)
            {
                // An open chart editor form is closed with SaveAndClose(false, false) before the
                // charts are read, as the other commands in this class also do.
                if (MainAddIn.chartEditor != null && MainAddIn.chartEditor.IsFormOpened())
                {
                    MainAddIn.chartEditor.SaveAndClose(false, false);
                }

                Cursor.Current = Cursors.WaitCursor;
                string sourceFile = ppt.ActivePresentation.FullName;
                string comments = string.Empty;

                // This text goes to SaveToExcel as its comments argument: the source path, then
                // either the modified time and byte size or a not-saved note.
                comments = Wizard2004.Resources.Exported_from + sourceFile;
                FileInfo fi = null;
                // If FileInfo or its properties throw, the error is logged and the export
                // continues with whatever comment text was built so far.
                try
                {
                    fi = new FileInfo(sourceFile);
                    // When no file exists at FullName, as with a presentation that was never
                    // saved, only the not-saved line is added.
                    if (fi.Exists)
                    {
                        comments += Environment.NewLine + Wizard2004.Resources.Last_Modified + fi.LastWriteTime.ToString();
                        comments += Environment.NewLine + Wizard2004.Resources.File_Size + fi.Length.ToString();
                    }
                    else
                    {
                        comments += Environment.NewLine + Wizard2004.Resources.File_not_saved;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("Export To Excel", ex);
                }

                // Derives the proposed name: "C:\d\Deck.ppt" and "C:\d\Deck.pptx" both become
                // "C:\d\Deck.xlsx". Any other ending keeps its extension and gets ".xlsx"
                // appended, so "Deck.pptm" gives "Deck.pptm.xlsx". The four-character ".ppt" test
                // does not match ".pptx" names, which reach the second test.
                if (sourceFile.Substring(sourceFile.Length - 4, 4) == ".ppt")
                {
                    sourceFile = sourceFile.Substring(0, sourceFile.Length - 4) + ".xlsx";
                }
                else if (sourceFile.Substring(sourceFile.Length - 5, 5) == ".pptx")
                {
                    sourceFile = sourceFile.Substring(0, sourceFile.Length - 5) + ".xlsx";
                }
                else
                {
                    sourceFile += ".xlsx";
                }
                fi = null;

                // OverwritePrompt makes the dialog ask before replacing an existing file, and
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes. Cancelling returns without exporting.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Wizard2004.Resources.Export_Chart_Data_To;
                saveFileDialog.Filter = "MS Excel files (*.xlsx)|*.xlsx";
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = sourceFile;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.DefaultExt = "xlsx";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                bool noCharts;
                // SaveToExcel reports success in its return value. When that is false, noCharts
                // separates the no-data case from other failures for the messages below.
                bool result = ChartToExcel.SaveToExcel(ppt.ActivePresentation, saveFileDialog.FileName, comments, out noCharts);
                if (result)
                {
                    MessageBox.Show(string.Format(Wizard2004.Resources.Export_chart_data_to_0_succeed, saveFileDialog.FileName),
                        Wizard2004.Resources.Information, MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (noCharts)
                {
                    MessageBox.Show(string.Format(Wizard2004.Resources.Export_chart_data_no_data, saveFileDialog.FileName),
                        Wizard2004.Resources.Information, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(Wizard2004.Resources.Export_to_Excel_failed,
                        Wizard2004.Resources.Information, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            // The wait cursor set above is put back once the export path has finished.
            Cursor.Current = Cursors.Default;
        }

        public void AboutPriravio(Microsoft.Office.Core.IRibbonControl control)
        {
            AboutDialog.ShowIt();
        }

        public void InsertPriravioTagShape(Microsoft.Office.Core.IRibbonControl control)
        {
            // Runs InsertPriravioTagShapeDo through UndoEntry.ExecuteMethod. The Do method names
            // the entry by calling UndoEntry.SetUndoString at its end.
            WizardAddin.UndoEntry.ExecuteMethod(new InvokeCommandDelegate(InsertPriravioTagShapeDo), control);
        }

        /// <summary>
        /// Inserts one to four chart shapes on the current slide, laid out by the number in
        /// control.Tag. Each shape is filled with the XML of the default sample chart chosen by
        /// control.Id. Positions come from the slide master's body placeholder when it has one;
        /// otherwise the GRAPH_* constants and fixed coordinates are used.
        /// </summary>
        public void InsertPriravioTagShapeDo(Microsoft.Office.Core.IRibbonControl control)
        {
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }

            if (MainAddIn.chartEditor != null && MainAddIn.chartEditor.IsFormOpened())
            {
                MainAddIn.chartEditor.SaveAndClose(false, false);
            }

            // int.Parse throws on a non-numeric Tag, and nothing in this method catches it. Values
            // 0 to 7 select a layout below; any other number inserts nothing but still sets the
            // undo label.
            int chartType = int.Parse(control.Tag);
            string sampleimageName, sampleXmlName;

            // The first pane in slide view is made active before ActiveWindow.View.Slide is read
            // below.
            if (ppt.ActivePresentation.Slides.Count > 0)
            {
                foreach (PPT.Pane pane in ppt.ActiveWindow.Panes)
                {
                    if (pane.ViewType == PPT.PpViewType.ppViewSlide)
                    {
                        pane.Activate();
                        break;
                    }
                }
            }

            // Getting the markers
            PPT.Shape markers = null;
            // The first body placeholder on the slide master defines the area the charts share. If
            // there is none, markers stays null and the fixed values are used.
            foreach (PPT.Shape item in ppt.ActivePresentation.SlideMaster.Shapes.Placeholders)
            {
                if (item.PlaceholderFormat.Type == PPT.PpPlaceholderType.ppPlaceholderBody)
                {
                    markers = item;
                    break;
                }
            }

            PPT.Slide ShapeSlide = (PPT.Slide)(ppt.ActiveWindow.View.Slide);

            // sampleimageName receives the path of the default chart XML file, and sampleXmlName
            // then receives that file's text.
            sampleimageName = getDefaultSampleChart(control.Id);
            try
            {
                sampleXmlName = File.ReadAllText(sampleimageName);
                // Removes each CR LF followed by exactly four spaces; deeper indentation keeps the
                // rest, so "\r\n        <a>" becomes "    <a>". An empty or unreadable path makes
                // ReadAllText throw, and the charts are then created with empty XML.
                sampleXmlName = sampleXmlName.Replace("\r\n    ", "");
            }
            catch
            {
                sampleXmlName = "";
            }

            // Shape* start at the GRAPH_* values and hold the first rectangle. Zero*, ZeroZero*
            // and ZeroZeroZero* hold the second to fourth, and ShapeZero* holds the lower one in
            // case 7. Each variable is assigned on both branches of the case that uses it.
            float ShapeHeight = GRAPH_HEIGHT;
            float ShapeWidth = GRAPH_WIDTH;
            float ShapeLeft = GRAPH_LEFT;
            float ShapeTop = GRAPH_TOP;
            float ZeroLeft, ZeroTop, ZeroWidth, ZeroHeight;
            float ZeroZeroLeft, ZeroZeroTop, ZeroZeroWidth, ZeroZeroHeight;
            float ZeroZeroZeroLeft, ZeroZeroZeroTop, ZeroZeroZeroWidth, ZeroZeroZeroHeight;
            float ShapeZeroLeft, ShapeZeroTop, ShapeZeroWidth, ShapeZeroHeight;

            switch (chartType)
            {
                // Tags 0 and 1 both give one chart filling the marker area or the GRAPH_*
                // rectangle.
                case 0:// 1 chart only
                case 1:
                    if (markers == null)
                    {
                        CreatePopulatedChartShape(ShapeSlide, sampleXmlName, GRAPH_LEFT, GRAPH_TOP, GRAPH_WIDTH, GRAPH_HEIGHT);
                    }
                    else
                    {
                        CreatePopulatedChartShape(ShapeSlide, sampleXmlName, markers.Left, markers.Top, markers.Width, markers.Height);
                    }
                    break;
                // Two charts side by side. With markers, each is Width/2 - 10 wide with a 20-point
                // gap: for Left 30 and Width 600, the first spans 30 to 320 (290 wide) and the
                // second starts at 340 and ends at 630, which is Left + Width. Without markers,
                // fixed coordinates are used.
                case 2: // 2 chart
                    if (markers == null)
                    {
                        ShapeLeft = GRAPH_LEFT;
                        ShapeTop = GRAPH_TOP;
                        ShapeWidth = 337.1875f;
                        ShapeHeight = GRAPH_HEIGHT;

                        ZeroLeft = 398.5625f;
                        ZeroTop = GRAPH_TOP;
                        ZeroWidth = 337.1875f;
                        ZeroHeight = GRAPH_HEIGHT;
                    }
                    else
                    {
                        ShapeLeft = markers.Left;
                        ShapeTop = markers.Top;
                        ShapeWidth = markers.Width / 2 - 10;
                        ShapeHeight = markers.Height;

                        ZeroLeft = markers.Left + markers.Width / 2 + 10;
                        ZeroTop = markers.Top;
                        ZeroWidth = markers.Width / 2 - 10;
                        ZeroHeight = markers.Height;
                    }
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroLeft, ZeroTop, ZeroWidth, ZeroHeight);
                    break;
                // Three charts in equal thirds with no gap: for Left 30 and Width 600, the lefts
                // are 30, 230 and 430, each 200 wide. Without markers, fixed coordinates are used.
                case 3: // 3 chart
                    if (markers == null)
                    {
                        ShapeLeft = GRAPH_LEFT;
                        ShapeTop = GRAPH_TOP;
                        ShapeWidth = 231.45833f;
                        ShapeHeight = GRAPH_HEIGHT;

                        ZeroLeft = 272.8333f;
                        ZeroTop = GRAPH_TOP;
                        ZeroWidth = 231.45833f;
                        ZeroHeight = GRAPH_HEIGHT;

                        ZeroZeroLeft = 504.29166f;
                        ZeroZeroTop = GRAPH_TOP;
                        ZeroZeroWidth = 231.45833f;
                        ZeroZeroHeight = GRAPH_HEIGHT;
                    }
                    else
                    {
                        ShapeLeft = markers.Left;
                        ShapeTop = markers.Top;
                        ShapeWidth = markers.Width / 3;
                        ShapeHeight = markers.Height;

                        ZeroLeft = markers.Left + markers.Width / 3;
                        ZeroTop = markers.Top;
                        ZeroWidth = markers.Width / 3;
                        ZeroHeight = markers.Height;

                        ZeroZeroLeft = markers.Left + markers.Width * 2 / 3;
                        ZeroZeroTop = markers.Top;
                        ZeroZeroWidth = markers.Width / 3;
                        ZeroZeroHeight = markers.Height;
                    }
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroLeft, ZeroTop, ZeroWidth, ZeroHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroZeroLeft, ZeroZeroTop, ZeroZeroWidth, ZeroZeroHeight);
                    break;
                // A 2×2 grid with 20-point gaps both ways. Columns are computed as in case 2. Rows
                // are Height/2 - 10 tall: for Top 100 and Height 400, the rows start at 100 and
                // 310, each 190 tall.
                case 4: // 4 chart
                    if (markers == null)
                    {
                        ShapeLeft = GRAPH_LEFT;
                        ShapeTop = GRAPH_TOP;
                        ShapeWidth = 337.1875f;
                        ShapeHeight = 206f;

                        ZeroLeft = 398.5625f;
                        ZeroTop = GRAPH_TOP;
                        ZeroWidth = 337.1875f;
                        ZeroHeight = 206f;

                        ZeroZeroLeft = GRAPH_LEFT;
                        ZeroZeroTop = 324f;
                        ZeroZeroWidth = 337.1875f;
                        ZeroZeroHeight = 206f;

                        ZeroZeroZeroLeft = 398.5625f;
                        ZeroZeroZeroTop = 324f;
                        ZeroZeroZeroWidth = 337.1875f;
                        ZeroZeroZeroHeight = 206f;
                    }
                    else
                    {
                        ShapeLeft = markers.Left;
                        ShapeTop = markers.Top;
                        ShapeWidth = markers.Width / 2 - 10;
                        ShapeHeight = markers.Height / 2 - 10;

                        ZeroLeft = markers.Left + markers.Width / 2 + 10;
                        ZeroTop = markers.Top;
                        ZeroWidth = markers.Width / 2 - 10;
                        ZeroHeight = markers.Height / 2 - 10;

                        ZeroZeroLeft = markers.Left;
                        ZeroZeroTop = markers.Top + markers.Height / 2 + 10;
                        ZeroZeroWidth = markers.Width / 2 - 10;
                        ZeroZeroHeight = markers.Height / 2 - 10;

                        ZeroZeroZeroLeft = markers.Left + markers.Width / 2 + 10;
                        ZeroZeroZeroTop = markers.Top + markers.Height / 2 + 10;
                        ZeroZeroZeroWidth = markers.Width / 2 - 10;
                        ZeroZeroZeroHeight = markers.Height / 2 - 10;
                    }
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroLeft, ZeroTop, ZeroWidth, ZeroHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroZeroLeft, ZeroZeroTop, ZeroZeroWidth, ZeroZeroHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroZeroZeroLeft, ZeroZeroZeroTop, ZeroZeroZeroWidth, ZeroZeroZeroHeight);
                    break;
                // Only the left cell of the case 2 layout. The zero assignments are overwritten on
                // both branches.
                case 5: // Left Half Chart
                    ShapeLeft = 0f;
                    ShapeTop = 0f;
                    ShapeWidth = 0f;
                    ShapeHeight = 0f;

                    if (markers == null)
                    {
                        ShapeLeft = GRAPH_LEFT;
                        ShapeTop = GRAPH_TOP;

                        ShapeWidth = 337.1875f;
                        ShapeHeight = GRAPH_HEIGHT;
                    }
                    else
                    {
                        ShapeLeft = markers.Left;
                        ShapeTop = markers.Top;

                        ShapeWidth = markers.Width / 2 - 10;
                        ShapeHeight = markers.Height;
                    }

                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight);
                    break;
                // Only the right cell of the case 2 layout, at Left + Width/2 + 10.
                case 6: // Right Half Chart
                    ZeroLeft = 0f;
                    ZeroTop = 0f;
                    ZeroWidth = 0f;
                    ZeroHeight = 0f;

                    if (markers == null)
                    {
                        ZeroLeft = 398.5625f;
                        ZeroTop = GRAPH_TOP;
                        ZeroWidth = 337.1875f;
                        ZeroHeight = GRAPH_HEIGHT;
                    }
                    else
                    {
                        ZeroLeft = markers.Left + markers.Width / 2 + 10;
                        ZeroTop = markers.Top;
                        ZeroWidth = markers.Width / 2 - 10;
                        ZeroHeight = markers.Height;
                    }
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ZeroLeft, ZeroTop, ZeroWidth, ZeroHeight);
                    break;
                // Two full-width charts stacked vertically, split into halves with a 20-point gap
                // like the rows of case 4; the lower one uses ShapeZero*.
                case 7: // 2 Vertical chart 
                    if (markers == null)
                    {
                        ShapeLeft = GRAPH_LEFT;
                        ShapeTop = GRAPH_TOP;
                        ShapeWidth = GRAPH_WIDTH;
                        ShapeHeight = 206f;

                        ShapeZeroLeft = GRAPH_LEFT;
                        ShapeZeroTop = 324;
                        ShapeZeroWidth = GRAPH_WIDTH;
                        ShapeZeroHeight = 206f;
                    }
                    else
                    {
                        ShapeLeft = markers.Left;
                        ShapeTop = markers.Top;
                        ShapeWidth = markers.Width;
                        ShapeHeight = markers.Height / 2 - 10;

                        ShapeZeroLeft = markers.Left;
                        ShapeZeroTop = markers.Top + markers.Height / 2 + 10;
                        ShapeZeroWidth = markers.Width;
                        ShapeZeroHeight = markers.Height / 2 - 10;
                    }
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight);
                    CreatePopulatedChartShape(ShapeSlide, sampleXmlName, ShapeZeroLeft, ShapeZeroTop, ShapeZeroWidth, ShapeZeroHeight);
                    break;
            }

            // Labels the undo entry after every shape has been added; this line is also reached
            // when the Tag selects no layout.
            UndoEntry.SetUndoString(Wizard2004.Resources.Insert_Priravio_Charts);
        }

        public void InsertPriravioTagShapeWithData(Microsoft.Office.Core.IRibbonControl control)
        {
            // Runs InsertPriravioTagShapeWithDataDo through UndoEntry.ExecuteMethod.
            WizardAddin.UndoEntry.ExecuteMethod(new InvokeCommandDelegate(InsertPriravioTagShapeWithDataDo), control);
        }
        /// <summary>
        /// Inserts one chart picture for the sample XML keyed by control.Tag. Unless the output
        /// format contains "wmf", it groups the picture with a transparent background rectangle. It
        /// then tags the result with the chart XML, passes it to chartEditor.CreateChart, and opens
        /// the editor on the shape that call returns.
        /// </summary>
        public void InsertPriravioTagShapeWithDataDo(Microsoft.Office.Core.IRibbonControl control)
        {
            // creatingchart stops a second insertion from starting while one is running. This
            // return sits before the try, so it leaves the flag to the running call. The finally
            // below clears the flag on every exit from the try, including the return for a missing
            // tag.
            if (MainAddIn.creatingchart)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {

                if (MainAddIn.chartEditor != null && MainAddIn.chartEditor.IsFormOpened())
                {
                    MainAddIn.chartEditor.SaveAndClose(false, false);
                }

                MainAddIn.creatingchart = true;

                // The Tag must be a key of SampleChartXmls; otherwise nothing is inserted and the
                // finally resets the flag and cursor.
                if (!SampleChartXmls.ContainsKey(control.Tag))
                {
                    return;
                }

                if (ppt.ActivePresentation.Slides.Count > 0)
                {
                    foreach (PPT.Pane pane in ppt.ActiveWindow.Panes)
                    {
                        if (pane.ViewType == PPT.PpViewType.ppViewSlide)
                        {
                            pane.Activate();
                            break;
                        }
                    }
                }

                // The current selection is cleared before shapes are added; the grouping step
                // below selects the background rectangle.
                ppt.ActiveWindow.Selection.Unselect();

                // Getting the markers
                PPT.Shape markers = null;
                foreach (PPT.Shape item in ppt.ActivePresentation.SlideMaster.Shapes.Placeholders)
                {
                    if (item.PlaceholderFormat.Type == PPT.PpPlaceholderType.ppPlaceholderBody)
                    {
                        markers = item;
                        break;
                    }
                }

                PPT.Slide ShapeSlide = ppt.ActiveWindow.View.Slide as PPT.Slide;

                string imageName;
                float ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight;

                PPT.Shape priravioShapes;
                PPT.Shape bkgShape;
                PPT.Shape priravioChartShape = null;

                imageName = Wizard2004.Settings.Current.ChartImageFileName;

                // A single chart covers the whole marker area, or the GRAPH_* rectangle when the
                // master has no body placeholder.
                if (markers == null)
                {
                    ShapeLeft = GRAPH_LEFT;
                    ShapeTop = GRAPH_TOP;
                    ShapeWidth = GRAPH_WIDTH;
                    ShapeHeight = GRAPH_HEIGHT;
                }
                else
                {
                    ShapeLeft = markers.Left;
                    ShapeTop = markers.Top;
                    ShapeWidth = markers.Width;
                    ShapeHeight = markers.Height;
                }

                // FindLocationForInsertion moves top and left in steps of 12 while an existing
                // shape has exactly this rectangle, so repeated inserts cascade instead of landing
                // on top of each other.
                FindLocationForInsertion(ShapeSlide, ref ShapeTop, ref ShapeLeft, ShapeWidth, ShapeHeight);

                // With SaveChartAsGrouped the format string becomes "PowerPoint", which contains
                // no "wmf", so the background rectangle is always created in that case. IndexOf
                // here is case-sensitive.
                string plotlyFormatType = Wizard2004.Settings.Current.DefaultOutputFormat;
                if (Wizard2004.Settings.Current.SaveChartAsGrouped)
                {
                    plotlyFormatType = "PowerPoint";
                }

                bkgShape = null;
                priravioShapes = null;
                if (plotlyFormatType.IndexOf("wmf") == -1) // Temporary bkg shape Works for png, emf, jpg.                
                {
                    // The rectangle is 0.1 larger on every side: for 100, 50, 600, 400 it is
                    // placed at 99.9, 49.9 with size 600.2 × 400.2. Fill and line transparency of
                    // 1.0 make it invisible.
                    bkgShape = ShapeSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, ShapeLeft - 0.1f, ShapeTop - 0.1f,
                        ShapeWidth + 0.2f, ShapeHeight + 0.2f);
                    bkgShape.Fill.Solid();
                    bkgShape.Fill.Transparency = 1.0f;
                    bkgShape.Line.Transparency = 1.0f;
                }

                // The picture comes from Settings ChartImageFileName at the full rectangle. It is
                // brought to the front so it sits above the background rectangle when the two are
                // grouped.
                priravioChartShape = ChartEditor.AddPicture(ShapeSlide, imageName, ShapeLeft, ShapeTop, ShapeWidth, ShapeHeight);
                priravioChartShape.ZOrder(MsoZOrderCmd.msoBringToFront);
                priravioChartShape.BlackWhiteMode = MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;

                // xml text file.
                string sampleXmlFileName = SampleChartXmls[control.Tag];
                string sampleChartXmlText;

                try
                {
                    sampleChartXmlText = File.ReadAllText(sampleXmlFileName);
                    sampleChartXmlText = sampleChartXmlText.Replace("\r\n    ", "");
                }
                catch
                {
                    sampleChartXmlText = "";
                }

                // "PriravioChartImage" marks the picture itself on both paths, separately from the
                // group's tags.
                priravioChartShape.Tags.Add("PriravioChartImage", "Yes");
                if (plotlyFormatType.IndexOf("wmf") == -1) // Works for png, emf, jpg.
                {
                    // The group is built from the two shapes' names. Selecting the background and
                    // running DoEvents lets PowerPoint process that selection before Group is
                    // called.
                    string[] arrGroupChartItems = { bkgShape.Name, priravioChartShape.Name };

                    bkgShape.Select(MsoTriState.msoTrue);
                    System.Windows.Forms.Application.DoEvents();
                    priravioShapes = ShapeSlide.Shapes.Range(arrGroupChartItems).Group();
                    // The group's "PriravioShape" tag holds the picture's name. In the WMF path it
                    // stays empty.
                    priravioShapes.Tags.Add("PriravioShape", priravioChartShape.Name);
                }
                else
                {
                    priravioShapes = priravioChartShape;
                    priravioShapes.Tags.Add("PriravioShape", "");
                }

                // The chart XML is stored in a tag; "PriravioXMLTags" is set to "1" with the text
                // in "PriravioXML1". The "Priravio"/"PriravioChart" tag is the marker ConvertToPNG
                // looks for.
                priravioShapes.Tags.Add("PriravioXMLTags", "1");
                priravioShapes.Tags.Add("PriravioXML1", sampleChartXmlText);
                priravioShapes.Tags.Add("Priravio", "PriravioChart");              

                // CreateChart returns the shape to use from here on, and that return value
                // replaces priravioShapes.
                priravioShapes = MainAddIn.chartEditor.CreateChart(priravioShapes, false);
                // The returned shape is selected so it is the current selection when the editor
                // opens.
                priravioShapes.Select(MsoTriState.msoTrue);

                bool showPiePriravio;
                // When OpenFormatChartForNewChart is set, the editor opens with that flag and true
                // as the last argument. Otherwise the last argument is true only when Shift is the
                // sole modifier held, because ModifierKeys is compared for equality: Shift+Ctrl
                // gives false.
                if (Wizard2004.Settings.Current.OpenFormatChartForNewChart)
                {
                    MainAddIn.chartEditor.OpenChart(priravioShapes, ShapeSlide, false, Wizard2004.Settings.Current.OpenFormatChartForNewChart, true);
                }
                else
                {
                    if (System.Windows.Forms.Form.ModifierKeys == Keys.Shift)
                    {
                        showPiePriravio = true; // Show pie charts...
                    }
                    else
                    {
                        showPiePriravio = false;
                    }
                    MainAddIn.chartEditor.OpenChart(priravioShapes, ShapeSlide, false, false, showPiePriravio);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. The finally still clears creatingchart and
                // restores the cursor.
                Logger.LogError("Add Chart With Data", ex);
            }
            finally
            {
                MainAddIn.creatingchart = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Gets the name of the default chart which is used create
        /// the empty chart command buttons.
        /// </summary>
        /// <param name="optionID">The ID of the current command button.</param>
        /// <returns>The file path of the chart XML definition file
        /// corresponding to the current command button.
        /// </returns>
        private string getDefaultSampleChart(string optionID)
        {
            // An empty result makes the fallback below run.
            string chartFilename = string.Empty;

            string defNodeId = null;
            // Maps button ids to default-node ids. "btn2Chart" shares the default label, so any
            // unlisted id also looks up "2Charts".
            switch (optionID)
            {
                case "btn2Chart":
                default:
                    defNodeId = "2Charts";
                    break;
                case "btn2ChartTopBottom":
                    defNodeId = "2ChartsTopBottom";
                    break;
                case "btnLeftHalfChart":
                    defNodeId = "LeftHalfChart";
                    break;
                case "btnRightHalfChart":
                    defNodeId = "RightHalfChart";
                    break;
                case "btn3Chart":
                    defNodeId = "3Charts";
                    break;
                case "btn4Chart":
                    defNodeId = "4Charts";
                    break;
            }

            try
            {
                // Looks up <default id="..."> under the root <xml> element of xmlDescriptions; its
                // "item" attribute must name a key of SampleChartXmls. Any exception here, such as
                // a missing root making the second SelectSingleNode run on null, is swallowed and
                // the fallback runs.
                XmlNode dfNode = xmlDescriptions.SelectSingleNode("xml").SelectSingleNode("default[@id='" + defNodeId + "']");
                if (dfNode != null)
                {
                    XmlAttribute dfChartName = dfNode.Attributes["item"];
                    if (dfChartName != null && dfChartName.Value != "" && SampleChartXmls.ContainsKey(dfChartName.Value))
                    {
                        chartFilename = SampleChartXmls[dfChartName.Value];
                    }
                }
            }
            catch
            {
            }

            // Fallback order: the sample keyed "1.0" when SampleChartImages has that key,
            // otherwise the embedded DefaultData.xml resource written to the temp folder. If that
            // write fails, the empty string is returned, and the caller's ReadAllText then throws
            // and falls back to empty text.
            if (chartFilename == string.Empty)
            {
                if (SampleChartImages.ContainsKey("1.0"))
                {
                    chartFilename = SampleChartXmls["1.0"];
                }
                else
                {
                    string dataFromxml = Path.Combine(Path.GetTempPath(), "DefaultData.xml");
                    if (ChartEditor.PutResourceFileToFile("DefaultData.xml", dataFromxml))
                    {
                        chartFilename = dataFromxml;
                    }
                }
            }

            return chartFilename;
        }

        /// <summary>
        /// Determines the best place for inserting a graph.
        /// </summary>
        /// <param name="ShapeSlide">The slide where the graph will be inserted.</param>
        /// <param name="ShapeTop">The initial Y position. Will be tweaked if needed.</param>
        /// <param name="ShapeLeft">The initial X position. Will be tweaked if needed.</param>
        /// <param name="ShapeWidth">The width of the shape to be inserted.</param>
        /// <param name="ShapeHeight">The height of the shape to be inserted.</param>
        public void FindLocationForInsertion(PPT.Slide ShapeSlide, ref float ShapeTop, ref float ShapeLeft, float ShapeWidth, float ShapeHeight)
        {
            // With no slide or no shapes there is nothing to collide with, and the position is
            // left as given.
            if (ShapeSlide == null || ShapeSlide.Shapes.Count == 0)
            {
                return;
            }

            // collisions counts 1 plus each shape whose top, left, width and height all lie within
            // 0.001 of the target. The loop ends after a full pass with no match, when collisions
            // reaches Count + 1. Each match moves the target 12 right and 12 down at once, so
            // later shapes in the same pass are compared with the moved position. Example: one
            // shape exactly at the target gives a match in pass 1 (collisions stays 1, so the loop
            // repeats) and none in pass 2 (collisions becomes 2 > 1, so it stops). Width and
            // height are never changed.
            int collisions = 1;

            while (collisions <= ShapeSlide.Shapes.Count)
            {
                // Repeat until collision-free
                collisions = 1;

                foreach (PPT.Shape shp in ShapeSlide.Shapes)
                {
                    if (Math.Abs(ShapeTop - shp.Top) <= 0.001 &&
                        Math.Abs(ShapeLeft - shp.Left) <= 0.001 &&
                        Math.Abs(ShapeWidth - shp.Width) <= 0.001 &&
                        Math.Abs(ShapeHeight - shp.Height) <= 0.001)
                    {
                        ShapeTop += 12;
                        ShapeLeft += 12;
                    }
                    else
                    {
                        collisions++;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the presentation as an MG5 file.
        /// </summary>
        public void SaveCopyAsMG5(Microsoft.Office.Core.IRibbonControl control)
        {
            WizardAddin.ThreadEntry.ExecuteMethod(new InvokeCommandDelegate(SaveCopyAsMG5Do), control);
        }

        /// <summary>
        /// Emails the current PPT slide as a PNG image.
        /// </summary>
        public void EmailSlidePNG(Microsoft.Office.Core.IRibbonControl control)
        {
            WizardAddin.ThreadEntry.ExecuteMethod(new InvokeCommandDelegate(EmailSlidePNGDo), control);
        }

        /// <summary>
        /// Writes a copy of the presentation that keeps only the selected slides, or the current
        /// slide. The copy optionally has its charts converted to PNG or ungrouped, and is attached
        /// to a new Outlook mail, with a MAPI popup as the fallback. The slide and selection flags
        /// stay raised until the finally clears them.
        /// </summary>
        public void EmailSlidePNGDo(Microsoft.Office.Core.IRibbonControl control)
        {         
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            MainAddIn.slidechanging = true;
            MainAddIn.selectionchanging = true;

            if (MainAddIn.chartEditor != null && MainAddIn.chartEditor.IsFormOpened())
            {
                MainAddIn.chartEditor.SaveAndClose(false, false);
            }

            bool isCreateTempFolder = false;
            string tempfolder = "";
            string tempfilename = "";
          
            WizardAddin.Forms.SaveAsForm savedlg = null;

            Outlook.Application outlook = null;
            Outlook.MailItem msg = null;

            try
            {
                int countslide = 0;
                try
                {
                    // When the selection is not slides, such as a shape or text, the slide pane is
                    // activated so SlideRange refers to the current slide. If SlideRange throws, a
                    // message is shown and the method returns; that return is inside the outer
                    // try, so the finally still clears the flags.
                    if (ppt.ActiveWindow.Selection.Type != PPT.PpSelectionType.ppSelectionSlides)
                    {
                        if (ppt.ActivePresentation.Slides.Count > 0)
                        {
                            foreach (PPT.Pane pane in ppt.ActiveWindow.Panes)
                            {
                                if (pane.ViewType == PPT.PpViewType.ppViewSlide)
                                {
                                    pane.Activate();
                                    break;
                                }
                            }
                        }
                    }

                    countslide = ppt.ActiveWindow.Selection.SlideRange.Count;
                }
                catch
                {
                    MessageBox.Show(Resources.Please_Select_slide_you_want_t, Resources.label_deact_tabPriravioDeact);
                    return;
                }

                if (savedlg == null)
                {
                    savedlg = new WizardAddin.Forms.SaveAsForm(Resources.label_btnEmailSlides);
                }
                savedlg.NumberOfSlides = countslide;
                // The dialog gets the slide count and the presentation name passed through
                // Helper.StrToASCII.
                savedlg.PresentationName = Helper.StrToASCII(ppt.ActivePresentation.Name);

                if (savedlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                // A presentation that was never saved has an empty Path, so when the same folder
                // is chosen the CustomDataPath setting is used instead.
                tempfolder = savedlg.SaveCopyInTheSameFolder ? ppt.ActivePresentation.Path : Path.GetTempPath();
                
                if (tempfolder == string.Empty)
                {
                    tempfolder = Settings.Current.CustomDataPath;
                }

                // Example: folder "C:\Work" and FileName "Q3" give "C:\Work\Q3", which has no
                // extension and becomes "C:\Work\Q3.pptx".
                tempfilename = tempfolder + "\\" + savedlg.FileName;
                tempfilename = Helper.StrToASCII(tempfilename);
                if (!Path.HasExtension(tempfilename))
                {
                    tempfilename = Path.GetDirectoryName(tempfilename) + "\\" + Path.GetFileNameWithoutExtension(tempfilename) + ".pptx";
                }

                // An existing file is not overwritten; the copy goes into a "temp" subfolder, for
                // example "C:\Work\temp\Q3.pptx". isCreateTempFolder is set only after
                // CreateDirectory succeeds, and it later decides whether that folder is removed.
                if (File.Exists(tempfilename))
                {
                    try
                    {
                        tempfolder = tempfolder + "\\temp";
                        tempfilename = tempfolder + "\\" + Path.GetFileName(tempfilename);
                        Directory.CreateDirectory(tempfolder);
                        isCreateTempFolder = true;
                    }
                    catch (Exception)
                    {
                    }
                }

                string[] listName;
                // Slide names are taken from the live selection and then matched by name against
                // the slides of the copy. SlideRange is 1-based, hence i + 1.
                if (ppt.ActiveWindow.Selection.Type == PPT.PpSelectionType.ppSelectionSlides)
                {
                    listName = new string[ppt.ActiveWindow.Selection.SlideRange.Count];
                    for (int i = 0; i < ppt.ActiveWindow.Selection.SlideRange.Count; ++i)
                    {
                        listName[i] = ppt.ActiveWindow.Selection.SlideRange[i + 1].Name;
                    }
                }
                else
                {
                    listName = new string[1];
                    listName[0] = ppt.ActiveWindow.Selection.SlideRange[1].Name;
                }

                // Save/Delete slides steps
                //1) save presentation as temp presentation
                ppt.ActivePresentation.SaveCopyAs(tempfilename, PPT.PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTrue);

                //2) load temp presentation
                PPT.Presentation PresTemp = ppt.Presentations.Open(tempfilename, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);

                //3) delete all slides from temp presentation, expect the slides user selects
                bool isHave;
                // Walks from the last slide to the first, so deleting slide i does not shift the
                // indexes still to be visited.
                for (int i = PresTemp.Slides.Count; i > 0; --i)
                {
                    isHave = false;
                    string slidename = PresTemp.Slides[i].Name;
                    for (int j = 0; j < listName.Length; ++j)
                    {
                        if (listName[j] == slidename)
                        {
                            isHave = true;
                            break;
                        }
                    }

                    if (!isHave)
                    {
                        PresTemp.Slides[i].Delete();

                    }
                }

                // At most one treatment is applied; conversion to PNG wins when both options are
                // set.
                if (savedlg.ConvertPriravioChartsToPNG)
                {
                    ConvertToPNG(PresTemp);
                }
                else if (savedlg.UngroupPriravioCharts)
                {
                    UngroupPriravioCharts(PresTemp);
                }

                //4) save and close temp presentation
                PresTemp.Save();
                // The copy is saved, closed and its COM reference released, with DoEvents between
                // the steps, before the file is attached to the mail.
                PresTemp.Close();
                System.Windows.Forms.Application.DoEvents();
                Wizard2004.SessionUI.ForceReleaseComObject(PresTemp);
                System.Windows.Forms.Application.DoEvents();
                PresTemp = null;

                string subject;
                // Subject example: "Q3.pptx" gives "Q3". A name without ".pptx" is used unchanged,
                // even though the file on disk got ".pptx" added.
                if (savedlg.FileName.EndsWith(".pptx"))
                {
                    subject = savedlg.FileName.Substring(0, savedlg.FileName.LastIndexOf(".pptx"));
                }
                else
                {
                    subject = savedlg.FileName;
                }

                //5) send mail to address by outlook/mapimail.
                try
                {
                    // Outlook automation: Logon is called with Type.Missing for every argument,
                    // then a MailItem is created and the file attached. Display(true) shows the
                    // mail modally, so this call returns only after the mail window closes.
                    outlook = new Outlook.Application();
                    outlook.Session.Logon(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    msg = (Outlook.MailItem)outlook.CreateItem(Outlook.OlItemType.olMailItem);
                    msg.Subject = subject;
                    msg.Attachments.Add(tempfilename, Type.Missing, Type.Missing, Type.Missing);
                    msg.Display(true);
                }
                catch (System.Runtime.InteropServices.COMException)
                {

                    // A COMException from the Outlook path, such as Outlook not being available,
                    // switches to the EMail helper's mail popup. A return code above zero is
                    // treated as a failure; it is logged and shown with the helper's last error
                    // text.
                    EMail helper = new EMail();
                    helper.AddAttachment(tempfilename);
                    int retCode = helper.SendMailPopup(subject, string.Empty);

                    if (retCode > 0)
                    {
                        string lastError = helper.GetLastError();
                        Logger.LogError("MAPISendMail failed", lastError);

                        MessageBox.Show(string.Format(
                            "{0} was unable to send the E-mail.{1}Error: {2}",
                            WizardResourceManager.String("MessageBoxCaption"),
                            Environment.NewLine,
                            lastError), 
                            WizardResourceManager.String("MessageBoxCaption"));
                    }
                }
            }

            catch (Exception e)
            {
                // Any other exception in the steps above gets only a generic failure message, with
                // the full exception text logged.
                Logger.LogError("Send e-Mail failed", e.ToString());
                MessageBox.Show(string.Format("{0} was unable to send the E-mail.", WizardResourceManager.String("MessageBoxCaption")),
                    WizardResourceManager.String("MessageBoxCaption"));
            }
            finally
            {
                // Runs on every exit from the try, returns included: the mail and Outlook COM
                // objects are released and the slide and selection flags cleared.
                Wizard2004.SessionUI.ForceReleaseComObject(msg);
                msg = null;
                Wizard2004.SessionUI.ForceReleaseComObject(outlook);
                outlook = null;

                MainAddIn.slidechanging = false;
                MainAddIn.selectionchanging = false;    
            }

            // A copy not kept in the presentation's folder is deleted after the modal mail window
            // has closed. The temp subfolder is removed only if this call created it.
            // Directory.Delete without the recursive flag needs an empty folder, and errors are
            // ignored.
            if (!savedlg.SaveCopyInTheSameFolder)
            {
                try
                {
                    File.Delete(tempfilename);
                }
                catch
                {
                }

                if (isCreateTempFolder)
                {
                    try
                    {
                        Directory.Delete(tempfolder);
                    }
                    catch
                    {
                    }
                }
            }
        }
       
        /// <summary>
        /// Controls whether the email directly from PPT button is visible or not.
        /// </summary>
        /// <returns>True if the button is to be made visible.</returns>
        public bool IsEmailVisible(Microsoft.Office.Core.IRibbonControl control)
        {
            // Only the ciPPTCentral release hides the email button; every other release shows it.
            if (Settings.Current.ClientRelease == MGClientRelease.ciPPTCentral)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Converts all Priravio charts in the given presentation to PNG images
        /// for compatibility with non-Priravio clients.
        /// </summary>
        /// <param name="ppt">The PowerPoint presentation whose charts are converted.</param>
        public void ConvertToPNG(PPT.Presentation ppt)
        {
            // One fixed temp file is reused for every chart; it is deleted before the loop and
            // again after each export.
            string strPngTemp = Path.GetTempPath() + "tmp.png";
            ArrayList arlDeleteShapes = new ArrayList();
            File.Delete(strPngTemp);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            int iOldShapesCount;

            try
            {
                // Handles each shape tagged "Priravio" = "PriravioChart", the marker set by
                // InsertPriravioTagShapeWithDataDo.
                foreach (PPT.Slide sl in ppt.Slides)
                {
                    foreach (PPT.Shape sh in sl.Shapes)
                    {
                        // The shape count recorded before AddPicture is used below to confirm that
                        // the collection actually grew.
                        iOldShapesCount = sl.Shapes.Count;
                        if (sh.Tags["Priravio"] == "PriravioChart")
                        {
                            float width = sh.Width;
                            float height = sh.Height;
                            float top = sh.Top;
                            float left = sh.Left;

                            // The chart is scaled by 2 from its top-left corner before export, so
                            // the PNG is rendered at the larger size. The picture is then set back
                            // to the recorded size: a 300 × 200 chart ends as a 300 × 200 picture.
                            sh.ScaleWidth(2, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                            sh.ScaleHeight(2, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                            sh.Export(strPngTemp, PPT.PpShapeFormat.ppShapeFormatPNG, 0, 0, PPT.PpExportMode.ppScaleXY);
                            // AddPicture embeds the file rather than linking it, and width and
                            // height of -1 take the image's own size until they are reset below.
                            PPT.Shape img = sl.Shapes.AddPicture(strPngTemp, MsoTriState.msoFalse, MsoTriState.msoTrue, left, top, -1, -1);

                            // While the count has not grown past the recorded value, the picture
                            // is added again and the previous img is queued for deletion.
                            while (sl.Shapes.Count <= iOldShapesCount)
                            {
                                arlDeleteShapes.Add(img);
                                img = sl.Shapes.AddPicture(strPngTemp, MsoTriState.msoFalse, MsoTriState.msoTrue, left, top, -1, -1);
                            }
                            // Aspect locking is turned off so width and height can both be set
                            // exactly, then turned back on.
                            img.LockAspectRatio = MsoTriState.msoFalse;
                            img.Left = left;
                            img.Top = top;
                            img.Width = width;
                            img.Height = height;
                            img.LockAspectRatio = MsoTriState.msoTrue;

                            // The source chart shape is only queued here; deletion waits until all
                            // slides have been walked, so the Shapes collection is not shrunk
                            // while it is being enumerated.
                            arlDeleteShapes.Add(sh);
                            File.Delete(strPngTemp);
                        } // PriravioChart
                    }
                }

                // Deletes every queued shape. If an exception occurs earlier, it is logged and the
                // queued shapes stay in place.
                foreach (object deleteIndex in arlDeleteShapes)
                {
                    ((PPT.Shape)deleteIndex).Delete();
                }
                arlDeleteShapes.Clear();
            }

            catch (Exception e)
            {
                Logger.LogError("Conversion to PNG", e);
            }
        }   
    }
}
