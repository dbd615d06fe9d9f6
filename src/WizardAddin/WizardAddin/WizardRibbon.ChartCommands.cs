/*
 * Ribbon callbacks for a PowerPoint add-in that manage charts stored as tagged shapes, plus
 * support, email and settings commands. Chart state lives in shape Tags: "Priravio" marks grouped
 * or ungrouped charts, "PriravioXML1" carries the chart data, and
 * "PriravioExcel3"/"PriravioExcel6" record a spreadsheet link and its auto-update flag. Most
 * editing handlers work on the single selected shape and return early when MainAddIn.chartEditor
 * already has its form open. Undoable commands are split into a public entry that passes a
 * matching ...Do method to UndoEntry.ExecuteMethod. Chart-form commands are forwarded as plain
 * strings to ChartForm.PriravioChartRibbonCommands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SYROREL.Utils.Debugging;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using NewGantt;
using SecurityLibrary;
using Wizard2004;
using WizardAddin.Forms;
using Exception = System.Exception;
using Outlook = Microsoft.Office.Interop.Outlook;
using w3 = Wizard2004;

namespace WizardAddin
{
    public partial class WizardRibbon : IRibbonExtensibility
    {
        #region WHEN UNGROUPED
        //Convert all Priravio Shapes in the whole presentation to ungrouped Shapes
        //keeps the data info in tags ("PriravioXML1") for the future,
        //these tags are needed if I have to regroup
        public void UngroupPriravioCharts(Microsoft.Office.Interop.PowerPoint.Presentation ppt)
        {

            // The cursor is saved before the loop and restored at the end. The catch swallows
            // conversion errors, so the restore also runs after a failure.
            Cursor savcur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //all slides
            try
            {
                // Each slide is handled on its own: its chart shapes are collected first and
                // converted afterwards.
                foreach (Slide sl in ppt.Slides)
                {
                    //all shapes
                    List<Shape> charts = new List<Shape>();
                    // Conversion adds and removes shapes on the slide, so shapes are gathered into
                    // a list first rather than converted while the Shapes collection is being
                    // enumerated.
                    foreach (Shape sh in sl.Shapes)
                    {
                        // Exact match only. Shapes tagged "UngroupedPriravioChart" are skipped, so
                        // running this twice does not convert them again.
                        if (sh.Tags["Priravio"] == "PriravioChart")
                        {
                            // Only the shape reference is kept; the shape itself is not changed
                            // yet.
                            charts.Add(sh);

                        }
                    }
                    // Conversion of one slide finishes before the next slide is scanned.
                    foreach (Shape sh in charts)
                        OpenAndUngroupPriravioShape(sh, sl);
                }
            }
            catch (Exception exc)
            {
                // The first exception ends the whole pass, so charts on later slides stay grouped.
                // The error is logged and not rethrown.
                Logger.LogError("Conversion to Ungroup objects", exc);
            }

            // Restores the cursor that was saved before the pass.
            Cursor.Current = savcur;

        }
        #endregion

        #region OpenUngroupPriravioShape
        //Open a shape. The chart wizard will be opened, image saved, chart wizard closed and shapes ungrouped.
        private void OpenAndUngroupPriravioShape(Shape sh, Slide sld)
        {
            // The && short-circuits, so OpenChart is only called for shapes whose image tag is
            // "FILL". For any other shape, and whenever OpenChart returns false, the editor is not
            // involved.
            if ((sh.Tags["PriravioChartImage"] == "FILL") &&
                MainAddIn.chartEditor.OpenChart(sh, sld, false, false, true))
            {
                // The user's save method is stored so it can be put back after forcing "PICTURE".
                // With that setting, SaveAndClose writes the chart as a picture before the group
                // is converted.
                String bsav = Wizard2004.Settings.Current.SaveChartMethod;
                Wizard2004.Settings.Current.SaveChartMethod = "PICTURE";
                // This call must run while SaveChartMethod is still "PICTURE"; the setting is
                // restored right after it.
                MainAddIn.chartEditor.ChartForm.SaveAndClose();
                //restore presefences
                Wizard2004.Settings.Current.SaveChartMethod = bsav;
                // After the save, the shape to convert is taken from the editor's ParentShape
                // instead of the shape passed in, so the conversion below uses the shape the
                // editor just wrote.
                sh = MainAddIn.chartEditor.ParentShape;
                // The editor is cleared before the conversion so no editing session stays attached
                // to the shape being replaced.
                MainAddIn.chartEditor.CleanEditorAndSelectShape();
            }
            // Runs even when the shape was not reopened, for example when PriravioChartImage is not
            // "FILL". In that case the shape is grouped as it stands.
            ChartEditor.ConvertPriravioShapeToGroup(sh);
        }
        #endregion

        #region HELPER Shape CreateEmptyChartShape
        /// <summary>
        /// Builds an empty chart: a tagged picture plus a fully transparent rectangle 0.1pt larger
        /// on every side, grouped together. The group carries the chart tags, and PriravioShape
        /// names the picture inside it.
        /// </summary>
        private void CreateEmptyChartShape(Slide slide, float left, float top, float width, float height)
        {
            //Get File to insert
            string newImageFileName = w3.Settings.Current.ChartImageFileName;

            // The picture is embedded, not linked (LinkToFile false, SaveWithDocument true), so
            // the presentation does not depend on the image file staying on disk.
            Shape newShape = slide.Shapes.AddPicture(newImageFileName, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, left, top, width, height);
            // In black-and-white views the picture shows its text and lines in black.
            newShape.BlackWhiteMode = Microsoft.Office.Core.MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;

            // PriravioXML1 is added empty here. The group gets its own copy of the same tags below.
            newShape.Tags.Add("PriravioXMLTags", "1");
            // The chart tags are written on the picture first. The same three tags are then
            // repeated on the group, where the chart is looked up by "Priravio".
            newShape.Tags.Add("PriravioXML1", "");
            newShape.Tags.Add("Priravio", "PriravioChart");
            newShape.Tags.Add("PriravioChartImage", "Yes");

            //rectangle for clipping
            Shape rectShape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,
                newShape.Left - 0.1f, newShape.Top - 0.1f, newShape.Width + 0.2f, newShape.Height + 0.2f);
            // Fill and line are both set to full transparency (1 = invisible). The rectangle stays
            // selectable and sets the group's bounds without showing on the slide.
            rectShape.Fill.Solid();
            rectShape.Fill.Transparency = 1F;
            rectShape.Line.Transparency = 1F;

            // Shapes.Range selects by name, so these are the names PowerPoint assigned to the two
            // new shapes.
            string[] nlst = { rectShape.Name, newShape.Name };
            // Example: a 100×50 picture at (10,20) is grouped with a rectangle at (9.9,19.9) sized
            // 100.2×50.2. The group is therefore 0.1pt larger than the picture on each side.
            Shape newGroup = slide.Shapes.Range(nlst).Group();
            newGroup.Tags.Add("PriravioXMLTags", "1");
            newGroup.Tags.Add("PriravioXML1", "");
            newGroup.Tags.Add("Priravio", "PriravioChart");
            // PriravioShape stores the picture's name so code handling the group can find the
            // image among its members.
            newGroup.Tags.Add("PriravioShape", newShape.Name);
        }

        #endregion

        #region Create Fresh Chart
        /// <summary>
        /// Creates a chart from existing chart data. The location is chosen by
        /// FindLocationForInsertion, the picture and rectangle are grouped, the data is stored on
        /// the group, and the editor renders the chart.
        /// </summary>
        private void CreatePopulatedChartShape(Slide slide, string chartData, float shpLeft, float shpTop, float shpWidth, float shpHeight)


        {
            //Find a location to insert the shape
            float startTop = shpTop - 0.1f;
            // The requested box is widened by the rectangle's 0.1pt margin on every side, so the
            // location search checks the whole group's footprint and not only the picture.
            float startLeft = shpLeft - 0.1f;
            float startWidth = shpWidth + 0.2f;
            float startHeight = shpHeight + 0.2f;
            //Find a location to insert the shape
            FindLocationForInsertion(slide, ref startTop, ref startLeft, startWidth, startHeight);
            //Adjust results for picture
            startTop += 0.1f;
            // Only top and left are passed by ref, so width and height come back just as they were
            // widened. Example: top 50, left 40, 200×100 is searched as 49.9, 39.9, 200.2×100.2;
            // if unchanged by the search, the picture lands at 50, 40, 200×100.
            startLeft += 0.1f;
            startWidth -= 0.2f;
            startHeight -= 0.2f;
            //Get File to insert
            string newImageFileName = w3.Settings.Current.ChartImageFileName;

            // The picture goes through ChartEditor.AddPicture here, not Shapes.AddPicture as in
            // CreateEmptyChartShape.
            Shape newShape = ChartEditor.AddPicture(slide, newImageFileName,
                startLeft, startTop, startWidth, startHeight);
            newShape.BlackWhiteMode = Microsoft.Office.Core.MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;
            // Only the image tag goes on the picture here; the chart tags go on the group alone,
            // unlike the empty-chart builder.
            newShape.Tags.Add("PriravioChartImage", "Yes");



            //rectangle for clipping
            Shape rectShape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,
                newShape.Left - 0.1f, newShape.Top - 0.1f, newShape.Width + 0.2f, newShape.Height + 0.2f);
            // The clipping rectangle is made fully transparent in the same way as in
            // CreateEmptyChartShape.
            rectShape.Fill.Solid();
            rectShape.Fill.Transparency = 1F;
            rectShape.Line.Transparency = 1F;
            //Redefine the shape
            string[] nlst = { rectShape.Name, newShape.Name };
            // The group is built from the rectangle and picture names, the same way as in
            // CreateEmptyChartShape.
            Shape newGroup = slide.Shapes.Range(nlst).Group();
            newGroup.Tags.Add("PriravioXMLTags", "1");
            // The caller's chart data goes directly into PriravioXML1, so the chart has its data
            // before CreateChart runs.
            newGroup.Tags.Add("PriravioXML1", chartData);
            newGroup.Tags.Add("Priravio", "PriravioChart");
            newGroup.Tags.Add("PriravioShape", newShape.Name);
            // CreateChart must run after the tags are written, because the group it receives is
            // the one carrying the data.
            MainAddIn.chartEditor.CreateChart(newGroup, true);
        }
        #endregion

        #region EMAIL MG EXPERTS
        /// <summary>
        /// Opens a pre-addressed mail to the expert address with an empty body. It uses Outlook
        /// automation first and falls back to a MAPI pop-up when Outlook raises a COMException.
        /// </summary>
        public void EmailMGExperts(IRibbonControl control)
        {
            string subject = Resources.label_AskExpertBtn;
            // Declared outside the try so the finally block can release whichever COM objects were
            // created before any failure.
            Outlook.Application _ol = null;
            Outlook.MailItem _omsg = null;
            try
            {
                _ol = new Outlook.Application();
                // All logon arguments are omitted, so Outlook decides the profile and dialog
                // behaviour itself.
                _ol.Session.Logon(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                _omsg = (Outlook.MailItem)_ol.CreateItem(Outlook.OlItemType.olMailItem);
                _omsg.To = Settings.Current.PriravioExpertEmail;
                _omsg.Subject = subject;
                _omsg.Body = string.Empty;
                // Display(false) shows the compose window without blocking, so the user finishes
                // and sends the message.
                _omsg.Display(false);
            }
            catch (COMException) //outlook is not registered 
            {
                // In this fallback a new message with only the recipient set is opened through the
                // SYROREL mail helper.
                SYROREL.Utils.EMail email = new SYROREL.Utils.EMail();
                email.AddRecipientTo(Wizard2004.Settings.Current.PriravioExpertEmail);
                // A result above zero counts as a failure. The helper's last error text is then
                // both logged and shown to the user.
                if (email.SendMailPopup(subject, "") > 0)
                {
                    string emessage = email.GetLastError();
                    Logger.LogError("MAPISendMail failed", emessage);
                    MessageBox.Show(String.Format("{0} was unable to send the E-mail.{1}Error: {2}",
                                                  WizardResourceManager.String("MessageBoxCaption"),
                                                  Environment.NewLine,
                                                  emessage),
                                                  Wizard2004.WizardResourceManager.String("MessageBoxCaption"));

                }
            }
            catch (Exception ex)
            {
                // Any other exception gets a generic message without the error detail; the detail
                // goes only to the log.
                Logger.LogError("Send e-Mail failed", ex.ToString());
                MessageBox.Show(String.Format("{0} was unable to send the E-mail.",
                                              Wizard2004.WizardResourceManager.String("MessageBoxCaption")),
                                                Wizard2004.WizardResourceManager.String("MessageBoxCaption"));
            }
            finally
            {
                // Runs on every path, including when creation failed and the variables are still
                // null, so Outlook COM references are not left held.
                SessionUI.ForceReleaseComObject(_omsg, true);
                _omsg = null;
                SessionUI.ForceReleaseComObject(_ol, true);
                _ol = null;
            }

        }
        #endregion

        #region EMAIL SUPPORT
        /// <summary>
        /// Writes an add-in inventory to the log, then opens a support mail. The body comes from
        /// EmailPriravio.xml, and the diagnostics text files are attached.
        /// </summary>
        public void EmailMGSupport(IRibbonControl control)
        {
            // The inventory begins with a header line and is written to the log as a single entry.
            StringBuilder sb = new StringBuilder("\r\nList of Com AddIns:\r\n");
            try
            {
                // Each COM add-in row shows its ProgId, description and whether it is connected.
                foreach (Microsoft.Office.Core.COMAddIn addin in MainAddIn.ap.COMAddIns)
                {
                    try
                    {
                        // The per-add-in try means one add-in whose properties throw only loses
                        // its own row; the rest are still listed.
                        sb.Append(string.Format("Comm-Addin: {0} \t Description {1} \t Active? : {2} \r\n", addin.ProgId, addin.Description, addin.Connect.ToString()));
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Getting AddIn information:", ex);
                    }

                }
                sb.Append("\r\nList Of Add-Ins:\r\n");
                // Classic PowerPoint add-ins are listed next, with name, full path and loaded
                // state.
                foreach (Microsoft.Office.Interop.PowerPoint._AddIn addin in MainAddIn.ap.AddIns)
                {
                    try
                    {
                        sb.Append(string.Format("Addin: {0} \t Description {1} \t Active? : {2}\t \r\n", addin.Name, addin.FullName, addin.Loaded.ToString()));
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Getting AddIn information:", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures in enumerating the collections themselves. The partial
                // inventory gathered so far is still logged.
                Logger.LogError("Getting AddIn information:", ex);
            }
            //write the AddIn info to the log file
            SYROREL.Utils.Debugging.Logger.LogInfo("AddIns", sb.ToString());

            string reportFileName =
                Settings.Current.CustomDataPath + @"\WizardDiagnostics.txt";
            string reportFileNameOle =
                 Settings.Current.CustomDataPath + @"\WizardDiagnosticsOleServer.txt";

            string body = String.Empty;
            string licenseNr = String.Empty;
            string subject = "Support Inquiry";
            try
            {
                // XmlResolver is set to null so the document is loaded without resolving external
                // DTDs or entities.
                XmlDocument xmlIni = new XmlDocument();
                xmlIni.XmlResolver = null;
                // The file is read from the installation folder. A missing file throws into the
                // outer empty catch, and then no mail is opened at all.
                xmlIni.Load(Wizard2004.Settings.Current.InstallationPath + @"\EmailPriravio.xml");
                // Selects the root element, which must be named "xml" for the lookups below to
                // find anything.
                XmlNode mlNode = xmlIni.SelectSingleNode("xml");
                // The license number is only read when the product is active. Otherwise it stays
                // empty, which selects the unregistered body.
                Security security = new Security();
                if (security.IsProductActive(false))
                {//registered version
                    licenseNr = security.GetSerialNumber();
                }
                //get body for email
                XmlNode bdNode;
                // Example: an active product with serial S gives the subject "Support Inquiry -
                // License Number: S" and the body from <Registered><Body>.
                if (licenseNr != String.Empty)
                {
                    bdNode = mlNode.SelectSingleNode("Registered");
                    subject += " - License Number: " + licenseNr;
                }
                else //unregistered
                {
                    bdNode = mlNode.SelectSingleNode("Unregistered");
                }
                // If the chosen node or its Body child is missing, this throws. The outer catch
                // swallows it silently.
                body = bdNode.SelectSingleNode("Body").InnerText;
                //have email
                Outlook.Application _ol = null;
                Outlook.MailItem _omsg = null;
                try
                {
                    // Outlook is tried first, as in EmailMGExperts.
                    _ol = new Outlook.Application();
                    _ol.Session.Logon(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    _omsg = (Outlook.MailItem)_ol.CreateItem(Outlook.OlItemType.olMailItem);
                    _omsg.To = Settings.Current.PriravioSupportEmail;
                    // Attach the diagnostics files.
                    foreach (string fileName in Directory.GetFiles(Settings.Current.CustomDataPath, "*Diagnostics*.txt"))
                    {
                        // The existence check skips a file that was removed between listing the
                        // folder and attaching it.
                        if (File.Exists(fileName))
                            _omsg.Attachments.Add(fileName,
                                Missing.Value, Missing.Value, Missing.Value);
                    }
                    _omsg.Subject = subject;
                    _omsg.Body = body;
                    _omsg.Display(false);
                }
                catch (COMException) //outlook is not registered 
                {
                    // The MAPI fallback attaches the same file set so both paths send the same
                    // diagnostics.
                    SYROREL.Utils.EMail email = new SYROREL.Utils.EMail();
                    email.AddRecipientTo(Wizard2004.Settings.Current.PriravioSupportEmail);
                    foreach (string fileName in Directory.GetFiles(Settings.Current.CustomDataPath, "*Diagnostics*.txt"))
                    {
                        if (File.Exists(fileName))
                            email.AddAttachment(fileName);
                    }


                    // A non-zero result is treated as a failure and reported with the helper's
                    // last error, as in EmailMGExperts.
                    if (email.SendMailPopup(subject, body) > 0)
                    {
                        string emessage = email.GetLastError();
                        Logger.LogError("MAPISendMail failed", emessage);
                        MessageBox.Show(String.Format("{0} was unable to send the E-mail.{1}Error: {2}",
                                                      WizardResourceManager.String("MessageBoxCaption"),
                                                      Environment.NewLine,
                                                      emessage),
                                                      Wizard2004.WizardResourceManager.String("MessageBoxCaption"));


                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("Send e-Mail failed", ex.ToString());
                    MessageBox.Show(String.Format("{0} was unable to send the E-mail.",
                                                  Wizard2004.WizardResourceManager.String("MessageBoxCaption")),
                                                    Wizard2004.WizardResourceManager.String("MessageBoxCaption"));
                }
                finally
                {
                    // The COM references are released on every path through the inner try.
                    SessionUI.ForceReleaseComObject(_omsg, true);
                    _omsg = null;
                    SessionUI.ForceReleaseComObject(_ol, true);
                    _ol = null;
                }

            }
            catch { }
        }
        #endregion

        public void VisitMGWebSite(IRibbonControl control)
        {
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start(Wizard2004.Settings.Current.PriravioWebLink);
        }

        public void OnlineHelp(IRibbonControl control)
        {
            // The help page is a fixed path appended to the configured site link.
            System.Diagnostics.Process.Start(Wizard2004.Settings.Current.PriravioWebLink + @"/support/priravio-graphics/priravio-graphics-help/");
        }

        public bool IsRegisterVisible(IRibbonControl control)
        {
            // The register button is always visible.
            return true;
        }

        public void RegisterMG(IRibbonControl control)
        {
            // Registration is run through ThreadEntry.ExecuteMethod rather than called directly
            // from the ribbon callback.
            ThreadEntry.ExecuteMethod(new InvokeCommandDelegate(RegisterMGDo), control);
        }

        public void RegisterMGDo(IRibbonControl control)
        {
            // A control whose Tag is "Deactivated" passes true; every other tag passes false.
            MainAddIn.RegisterPriravioGraphics(control.Tag == "Deactivated");
        }

        public void SetChartUseShapeSize(IRibbonControl control, Boolean pressed)
        {
            // The toggle's pressed state is stored straight into the settings;
            // GetChartUseShapeSize reads it back for the ribbon.
            Wizard2004.Settings.Current.ChartSizeSameAsShape = pressed;
        }
        public void SetSaveChartMethod(IRibbonControl control, Boolean pressed)
        {
            // Despite the method name, this sets SaveChartAsGrouped, not SaveChartMethod.
            Wizard2004.Settings.Current.SaveChartAsGrouped = pressed;
        }
        public bool GetChartUseShapeSize(IRibbonControl control)
        {
            // The ribbon's pressed state always reflects the stored setting.
            return Wizard2004.Settings.Current.ChartSizeSameAsShape;
        }
        public bool GetSaveChartMethod(IRibbonControl control)
        {
            // Reads SaveChartAsGrouped for the same toggle that SetSaveChartMethod writes.
            return Wizard2004.Settings.Current.SaveChartAsGrouped;
        }

        #region Priravio Chart Ribbon Commands
        /// <summary>
        /// Apply Priravio chart ribbon command
        /// </summary>
        public void PriravioChartRibbonCommands(IRibbonControl control)
        {
            // Chart-form commands are ignored unless the editor form exists and is visible.
            if (MainAddIn.chartEditor.PriravioForm == null ||
                    !MainAddIn.chartEditor.PriravioForm.Visible)
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The resize timer is paused while the command runs. The finally block restarts it
                // even after the early return for CloseChartEditor, because a return inside try
                // still runs finally.
                MainAddIn.chartEditor.StopResizeTimer();

                // The control's Tag is the command string. It is forwarded first, and the close
                // and theme tags then get extra handling here.
                MainAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(control.Tag, false);
                if (control.Tag.Equals("CloseChartEditor"))
                {
                    // Closing the editor also closes every task pane before the finally block
                    // refreshes the ribbon.
                    Globals.MainAddIn.CloseAllTaskPanes(null, false);
                    return;
                }
                // Colours and panes are refreshed only when colour styles are loaded.
                if (control.Tag.Equals("ApplyTheme") && Wizard2004.SessionUI.chartColorStyles != null)
                {
                    MainAddIn.chartEditor.UpdatePriravioColors();
                    MainAddIn.UpdateTaskPanes();
                }
            }
            finally
            {
                // The ribbon is refreshed after every command so its controls match the chart's
                // new state.
                MainAddIn.wizRibbon.RefreshRibbon(true);
                Cursor.Current = Cursors.Default;
                MainAddIn.chartEditor.StartResizeTimer();

            }
        }
        public void PriravioChartRibbonCommandsToggle(IRibbonControl control, bool isPressed)
        {
            // Toggle state is sent inside the command string as "Tag%True" or "Tag%False";
            // Boolean.ToString gives the capitalised form.
            MainAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(string.Format("{0}{1}{2}", control.Tag, '%', isPressed.ToString()), false);
        }

        public void ChangeChartType(IRibbonControl control, String selectedId, int selectedIndex)
        {
            Cursor.Current = Cursors.WaitCursor;



            // The gallery item's id is the chart family's name (getChartTypeName): the form's ChartType command takes it.
            MainAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands("ChartType%" + selectedId, false);
            // After the type change, the chart is recoloured, the type gallery is rebuilt, the
            // ribbon is refreshed and the data editor pane is closed, in that order.
            MainAddIn.chartEditor.UpdatePriravioColors();

            MainAddIn.chartEditor.ChartForm.InitChartTypesGallery();
            MainAddIn.wizRibbon.RefreshRibbon(true);
            MainAddIn.CloseDataEditorPane();
            Cursor.Current = Cursors.Default;
        }

        public void ChangeChartColor(IRibbonControl control, String selectedId, int selectedIndex)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (Wizard2004.SessionUI.chartColorStyles != null)
            {
                // selectedIndex picks the colour style by gallery position. Its first key is the
                // command string sent to the form.
                MainAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(Wizard2004.SessionUI.chartColorStyles[selectedIndex].Keys[0], false);
                MainAddIn.chartEditor.UpdatePriravioColors();
                // Panes are updated and an undo step recorded only when the session chart
                // implements IChartPolicy; otherwise the colours change without an undo entry.
                if (Wizard2004.Session.Chart is Wizard2004.IChartPolicy)
                {
                    MainAddIn.UpdateTaskPanes();
                    Wizard2004.Session.UndoStack.Add(
                       Wizard2004.Session.Chart,
                       Wizard2004.UndoOperationEnum.ApplyAllFormatting);

                }
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Priravio Chart Editing
        public void StartEditingPriravioChart(IRibbonControl control)
        {
            // Does nothing while a chart is already open in the editor.
            if (MainAddIn.chartEditor.IsFormOpened())
                return;
            Selection s = MainAddIn.ap.ActiveWindow.Selection;
            // Works only on a single selected shape; its slide is taken from the first entry of
            // the slide range.
            if (s.ShapeRange.Count == 1)
            {
                Shape sh = s.ShapeRange[1];
                Slide sld = s.SlideRange[1];

                // EndsWith accepts both "PriravioChart" and "UngroupedPriravioChart".
                if (sh.Tags["Priravio"].EndsWith("PriravioChart"))
                    MainAddIn.chartEditor.OpenChart(sh, sld, false, false, false);
            }
        }
        public void RegroupPriravioChart(IRibbonControl control)
        {
            // Regrouping runs through UndoEntry.ExecuteMethod, as the other undoable commands here
            // do.
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(RegroupPriravioChartDo), control);
        }
        public void RegroupPriravioChartDo(IRibbonControl control)
        {
            if (MainAddIn.chartEditor.IsFormOpened())
                return;
            Selection s = MainAddIn.ap.ActiveWindow.Selection;
            if (s.ShapeRange.Count == 1)
            {
                Shape sh = s.ShapeRange[1];
                Slide sld = s.SlideRange[1];

                // The equality test is what decides, so only shapes tagged exactly
                // "UngroupedPriravioChart" are regrouped.
                if ((sh.Tags["Priravio"].EndsWith("PriravioChart")) &&
                    (sh.Tags["Priravio"] == "UngroupedPriravioChart"))
                    //open the chart for editing
                    if (MainAddIn.chartEditor.OpenChart(sh, sld, false, false, true))
                    {
                        // Opening the chart and saving it straight away rewrites the shape through
                        // the editor's save path.
                        MainAddIn.chartEditor.ChartForm.SaveAndClose();
                    }
            }
        }
        #endregion

        #region Priravio Chart Ungrouping
        public void UngroupPriravioChart(IRibbonControl control)
        {
            // Ungrouping runs through the same undo wrapper as regrouping.
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(UngroupPriravioChartDo), control);
        }

        public void UngroupPriravioChartDo(IRibbonControl control)
        {
            if (MainAddIn.chartEditor.IsFormOpened())
                return;
            try
            {
                Selection s = MainAddIn.ap.ActiveWindow.Selection;
                if (s.ShapeRange.Count == 1)
                {
                    Shape sh = s.ShapeRange[1];
                    Slide sld = s.SlideRange[1];
                    // Only grouped charts are converted; an already ungrouped chart is left
                    // unchanged.
                    if (sh.Tags["Priravio"] == "PriravioChart")
                    {
                        OpenAndUngroupPriravioShape(sh, sld);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error while reading the selection or converting is logged and not shown to
                // the user.
                Logger.LogError("ChartEditor.UngroupShape. Cannot Select Chart Shape", ex);
            }

        }
        #endregion

        #region Excel Update
        public void UpdateChartFromPPT(IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(UpdateChartFromPPTDo), control);
        }

        public void SetAutoExcelUpdated(IRibbonControl control, Boolean Pressed)
        {
            // The Pressed argument is ignored; the new value comes from the tag on the shape.
            if (MainAddIn.chartEditor.IsFormOpened())
                return;
            try
            {
                //set the option of AutoUpdated           
                Selection s = MainAddIn.ap.ActiveWindow.Selection;
                if (s.ShapeRange.Count == 1)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape sh = s.ShapeRange[1];
                    // Any value other than "True", including an empty or absent tag, turns into
                    // "True"; "True" turns into "False".
                    string bAutoUpdated = sh.Tags["PriravioExcel6"];
                    if (bAutoUpdated == "True")
                        bAutoUpdated = "False";
                    else
                        bAutoUpdated = "True";

                    // Tags.Add overwrites an existing tag of the same name, so this replaces the
                    // previous flag.
                    sh.Tags.Add("PriravioExcel6", bAutoUpdated);

                    // Switching auto-update on runs an update at once through the undo wrapper.
                    if (bAutoUpdated == "True")
                        UpdateChartFromPPT(control);
                }
            }
            catch { }
        }
        //return true if data linking is possible
        public bool IsExcelLinked(IRibbonControl control)
        {
            // Linking counts as not possible while the editor form is open.
            if (MainAddIn.chartEditor.IsFormOpened())
                return false;
            try
            {
                Selection s = MainAddIn.ap.ActiveWindow.Selection;
                if (s.ShapeRange.Count == 1)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape sh = s.ShapeRange[1];
                    // A linked chart stores the spreadsheet's ID in PriravioExcel3. An empty tag
                    // means there is no link.
                    return sh.Tags["PriravioExcel3"] != ""; //must have the ID of the excel
                }
            }
            catch { }
            return false;
        }

        public bool IsAutoUpdateChecked(IRibbonControl control)
        {
            if (MainAddIn.chartEditor.IsFormOpened())
                return false;
            try
            {
                Selection s = MainAddIn.ap.ActiveWindow.Selection;
                if (s.ShapeRange.Count == 1)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape sh = s.ShapeRange[1];
                    // Only the exact string "True" counts as checked.
                    return sh.Tags["PriravioExcel6"] == "True";
                }
            }
            catch { }
            return false;
        }

        public void UpdateChartFromPPTDo(IRibbonControl control)
        {
            // Does nothing while the editor form is open, like the other selection commands.
            if (MainAddIn.chartEditor.IsFormOpened())
                return;
            // bRunAlready blocks re-entry while an update is running. The flag is set inside the
            // try, and the finally resets it, including after the early return below.
            if (bRunAlready)//this should never happend but some orphan selection changed comming when the window changes active are protection
                return;
            try
            {
                Selection s = MainAddIn.ap.ActiveWindow.Selection;
                bool bRes = false;

                // Starts as SUCCESS so the conversion error dialog only appears when an OLE
                // conversion was actually tried and failed.
                OLEConversionEnum bParseXMLResult = OLEConversionEnum.SUCCESS;

                bRunAlready = true;
                if (s.ShapeRange.Count == 1)
                {
                    Shape sh = s.ShapeRange[1];

                    Slide sld = s.SlideRange[1];
                    Shape retSh = null;

                    // The control's Tag tells whether the update comes from a spreadsheet link or
                    // from the slide itself.
                    bool isUpdateFromExcel = (control.Tag == "RefreshExcelLink") || (control.Tag == "AutoUpdateExcelLink");
                    if (sh.Tags["Priravio"].EndsWith("PriravioChart"))
                    {
                        //shapes is already a priravio shape
                        bRes = MainAddIn.chartEditor.UpdateChart(sh, ref retSh, isUpdateFromExcel, true, false);
                    }
                    else if (sh.Type == MsoShapeType.msoEmbeddedOLEObject)
                        if ((sh.OLEFormat.ProgID == PRIRAVIO_PROG_ID) || (sh.OLEFormat.ProgID == PRIRAVIO_PROG_ID_1))
                        {
                            Shape shi = null;
                            int ct = 0;//control for force the windows rendering
                            // Selects the shape's slide and pumps messages until the active view
                            // shows it, for at most 10000 tries; conversion needs that slide to be
                            // displayed.
                            while ((((Slide)ppt.ActiveWindow.View.Slide).SlideIndex != sld.SlideIndex) && (ct < 10000))
                            {
                                sld.Select();  //user can switch do differnt slides meanwhile
                                System.Windows.Forms.Application.DoEvents();
                                ct++;
                            }
                            // After 10000 tries the slide is still not shown, so the update is
                            // abandoned with only a log entry.
                            if (ct >= 10000)
                            {
                                Logger.LogError("Update Charts from PPT", "Cannot select shape slide parent");
                                return;
                            }

                            //let's convert CGWOLE02 to "GraphicWizardChart"
                            bParseXMLResult = ChartEditor.OLEDataCanBeConverted(sh);
                            // TryConvertShape only runs when the OLE data is reported convertible.
                            // Its result replaces bParseXMLResult, so either failure reaches the
                            // dialog below.
                            if (bParseXMLResult == OLEConversionEnum.SUCCESS)
                            {
                                bParseXMLResult = ChartEditor.TryConvertShape(sh, ref shi);//it converts shi
                                if (bParseXMLResult == OLEConversionEnum.SUCCESS)
                                {
                                    //shi is converted Priravio Graphics shape
                                    bRes = MainAddIn.chartEditor.UpdateChart(shi, ref retSh, isUpdateFromExcel, true, false);
                                }
                            }
                        }
                    // Shows the conversion error dialog for any non-success result. The failure
                    // message below can then follow as well.
                    if (bParseXMLResult != OLEConversionEnum.SUCCESS)
                    {
                        Logger.LogInfo("Ole Conversion Error", bParseXMLResult.ToString());
                        OLEConversionErrorMessage et = new OLEConversionErrorMessage();
                        et.ShowDialog();
                    }
                    // bRes stays false for any shape that is neither an Priravio chart nor a
                    // convertible OLE object, so the warning also appears when the selection holds
                    // some other shape.
                    if (!bRes)
                    {
                        // A spreadsheet refresh and a slide update show different failure texts
                        // under the same caption.
                        if (isUpdateFromExcel)
                            MessageBox.Show(Resources.The_selected_Priravio_Graphics_ch,
                                     Resources.label_deact_tabPriravioDeact, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        else
                            MessageBox.Show(Resources.The_selected_Priravio_Graphics_ch0,
                                     Resources.label_deact_tabPriravioDeact, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only; the finally block still clears bRunAlready.
                Logger.LogError("ChartEditor.UpdateChartFromPPT", ex);
            }
            finally
            {
                bRunAlready = false;
            }

        }
        #endregion

        #region Spell Checker
        public void SetSpellingLanguage(IRibbonControl control, String selectedId, int selecteIndex)
        {
            try
            {
                if (MainAddIn.chartEditor.PriravioForm == null ||
                    !MainAddIn.chartEditor.PriravioForm.Visible)
                    return;
                // The gallery index is mapped to a language through the DisplayLanguages list, so
                // the gallery must be in the same order as that list.
                SpellChecker.SpellCheckLanguage newLangage = SpellChecker.DisplayLanguages.GetByIndex(selecteIndex).To<SpellChecker.SpellCheckLanguage>();
                Wizard2004.SpellChecker.CurrentLanguage = newLangage;
                // The language is set both as SpellChecker.CurrentLanguage and on the session's
                // checker.
                Wizard2004.Session.SpellChecker.SetLanguage(newLangage.ID);
                // Only Gantt charts are recalculated after the language change.
                IGanttChartPolicy iChart = Wizard2004.Session.ChartPolicy as IGanttChartPolicy;
                if (iChart != null)
                    iChart.RecalculateChart();
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Set Spelling Language", ex);
                // Any failure, such as an index that maps to no language, is logged and shown as
                // an invalid-language message.
                w3.SessionUI.SysMessage.DisplayUserMessage(Resources.Invalid_Language, Resources.Priravio_Graphics);
            }
        }
        #endregion

        #region Priravio Chart Session: Font Date
        public void SetChartFont(IRibbonControl control, String selectedId, int selecteIndex)
        {

            if (MainAddIn.chartEditor.PriravioForm == null ||
                    !MainAddIn.chartEditor.PriravioForm.Visible)
                return;

            // The gallery index selects from ChartLatinFonts, so the gallery order must match that
            // list.
            Session.Chart.DefaultFontName = ChartLatinFonts[selecteIndex];
            // FontIsCustom marks the font as chosen by the user rather than defaulted.
            Session.Chart.FontIsCustom = true; //setting the default font
            Session.Chart.RecalculateChart();
            // The undo step is added after recalculation, so it captures the chart with the new
            // font applied.
            Session.UndoStack.Add(Session.Chart, UndoOperationEnum.ChartFormatting);
        }
        public void SetChartAsianFont(IRibbonControl control, String selectedId, int selecteIndex)
        {
            if (MainAddIn.chartEditor.PriravioForm == null ||
                  !MainAddIn.chartEditor.PriravioForm.Visible)
                return;
            // Same flow as SetChartFont, using the Asian font list and its own custom flag.
            Session.Chart.DefaultAsianFontName = ChartAsianFonts[selecteIndex];
            Session.Chart.AsianFontIsCustom = true; //setting the default font
            Session.Chart.RecalculateChart();
            Session.UndoStack.Add(Session.Chart, UndoOperationEnum.ChartFormatting);
        }

        public void SetChartFontSize(IRibbonControl control, String selectedId, int selecteIndex)
        {

            if (MainAddIn.chartEditor.PriravioForm == null ||
                    !MainAddIn.chartEditor.PriravioForm.Visible)
                return;

            //Gantt only

            AbsoluteGantChartPolicy_New chart = Session.Chart as AbsoluteGantChartPolicy_New; //only on gantt
            // Entries that do not parse as integers are ignored without any change or undo step.
            int val;
            if (Int32.TryParse(ChartFontSizes[selecteIndex], out val))
            {
                // The chart is used as the Gantt policy type, since this command is meant for
                // Gantt charts only.
                NewGantt.StyleController sc = chart.StyleController;
                //first, assign the font size to tasks and put command closer on task edit form
                chart.StyleController.TasksListFontSize = sc.TimelinesAreaFontSize = sc.HeaderFontSize = val;

                chart.RecalculateChart();
                // The undo step is recorded only after the sizes are applied and the chart is
                // recalculated.
                Session.UndoStack.Add(chart, UndoOperationEnum.ChartFormatting);
            }

        }
        #endregion
    }
}
