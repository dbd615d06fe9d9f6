/*
 * Handles ribbon callbacks for the Excel add-in. The help and support buttons open a pre-addressed
 * mail through Outlook automation and fall back to the EMail helper's popup when Outlook raises a
 * COMException; other buttons open web pages, the help file, the About box or a sample workbook
 * from the docs folder. The chart buttons turn the clicked control's Tag into a string command for
 * the chart editor form, then reapply colours or update task panes where needed and refresh the
 * ribbon. Most handlers reach shared state through Globals.MainExcelAddIn,
 * Wizard2004.Settings.Current and Wizard2004.SessionUI.chartColorStyles.
 */
using System;
using System.Windows.Forms;

using Office = Microsoft.Office.Core;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using System.Net.Mail;

using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic;

using SYROREL.Utils;
using Microsoft.Office.Core;
using System.Xml;
using Debugging = SYROREL.Utils.Debugging;

namespace WizardAddin
{
    public partial class PriravioExcelRibbon : Microsoft.Office.Core.IRibbonExtensibility
    {

        #region IRibbonExtensibility Members

        /// <summary>
        /// Opens an empty mail to the configured expert address, with the subject taken from the
        /// resources. Outlook is tried first. A COMException switches to the EMail helper, and any
        /// other exception is logged and reported in a message box.
        /// </summary>
        public void EmailMGExperts(Microsoft.Office.Core.IRibbonControl control)
        {
            string strSubject = Wizard2004.Resources.label_AskExpertBtn;
            Microsoft.Office.Interop.Outlook.Application _outlookObj = null;
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;

            try
            {
                _outlookObj = new Microsoft.Office.Interop.Outlook.Application();
                // Every Logon argument is Type.Missing, so no profile name or password is passed
                // and Outlook chooses the profile.
                _outlookObj.Session.Logon(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);

                mailItem = (Microsoft.Office.Interop.Outlook.MailItem)_outlookObj.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                mailItem.To = Wizard2004.Settings.Current.PriravioExpertEmail;
                mailItem.Subject = strSubject;
                mailItem.Body = string.Empty;
                // Display(false) shows the mail window without blocking, so the callback returns
                // while the user edits and sends it.
                mailItem.Display(false);
            }
            catch (COMException)
            {
                EMail sendMail = new EMail();

                sendMail.AddRecipientTo(Wizard2004.Settings.Current.PriravioExpertEmail);

                // Only a positive return value counts as failure here; in that case the helper's
                // last error is logged and shown to the user.
                int iError = sendMail.SendMailPopup(strSubject, string.Empty);
                if (iError > 0)
                {
                    String ErrorDetail = sendMail.GetLastError();
                    SYROREL.Utils.Debugging.Logger.LogError("MAPISendMail failed", ErrorDetail);
                    MessageBox.Show(string.Format("{0} was unable to send the E-mail.{1}Error: {2}", Wizard2004.WizardResourceManager.String("MessageBoxCaption"),
                        System.Environment.NewLine, ErrorDetail), Wizard2004.WizardResourceManager.String("MessageBoxCaption"));
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Send e-Mail failed", ex.ToString());
                MessageBox.Show(string.Format("{0} was unable to send the E-mail.", Wizard2004.WizardResourceManager.String("MessageBoxCaption")),
                    Wizard2004.WizardResourceManager.String("MessageBoxCaption"));
            }
            finally
            {
                // This runs on every path. The mail item is released before the Outlook
                // application, and both variables are cleared after release. Either one may still
                // be null if creation failed early.
                Wizard2004.SessionUI.ForceReleaseComObject((Object)mailItem, true);
                mailItem = null;
                Wizard2004.SessionUI.ForceReleaseComObject((Object)_outlookObj, true);
                _outlookObj = null;
            }
        }

        /// <summary>
        /// Walks the tables (ListObjects) on the active sheet, reading each name and its A1-style
        /// range into locals; any exception is swallowed.
        /// </summary>
        public void MyTestDo(Microsoft.Office.Core.IRibbonControl control)
        {
            try
            {

                Excel.Worksheet activeSheet = Globals.MainExcelAddIn.apEx.ActiveSheet;
                foreach (Excel.ListObject lo in activeSheet.ListObjects)
                {
                    string Name = lo.Name;
                    Excel.Range range = lo.Range[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing];
                }
            }
            catch
            {
            }
        }

        public void myProcedureName()
        {

        }

        /// <summary>
        /// Builds a text list of COM add-ins and Excel add-ins and writes it to the log. It then
        /// loads a body template from XML, picks the registered or unregistered variant from the
        /// licence state, and opens a support mail with the diagnostics files attached.
        /// </summary>
        public void EmailMGSupport(Microsoft.Office.Core.IRibbonControl control)
        {
            StringBuilder strAddIns = new StringBuilder("\r\nList of Com AddIns:\r\n");

            try
            {
                // Each add-in has its own try, so one add-in that throws while being read does not
                // stop the rest from being listed. The outer catch covers a failure while
                // enumerating the collection itself.
                foreach (Office.COMAddIn comAddIn in Globals.MainExcelAddIn.Application.COMAddIns)
                {
                    try
                    {
                        // The Connect flag is printed as the "Active?" column, for example "True"
                        // for a loaded COM add-in.
                        strAddIns.Append(string.Format("Comm-Addin: {0} \t Description {1} \t Active? : {2} \r\n",
                            comAddIn.ProgId, comAddIn.Description, comAddIn.Connect.ToString()));
                    }
                    catch (Exception ex3)
                    {
                        SYROREL.Utils.Debugging.Logger.LogError("Getting AddIn information:", ex3);
                    }
                }

                strAddIns.Append("\r\nList Of Add-Ins:\r\n");
                foreach (Excel.AddIn addIn in Globals.MainExcelAddIn.Application.AddIns)
                {
                    try
                    {
                        // For Excel add-ins, FullName fills the "Description" column and Installed
                        // fills "Active?".
                        strAddIns.Append(string.Format("Addin: {0} \t Description {1} \t Active? : {2}\t \r\n",
                            addIn.Name, addIn.FullName, addIn.Installed.ToString()));
                    }
                    catch (Exception ex2)
                    {
                        SYROREL.Utils.Debugging.Logger.LogError("Getting AddIn information:", ex2);
                    }
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Getting AddIn information:", ex);
            }
            // The list goes to the log only, not into the mail. If enumeration stopped partway,
            // whatever was gathered so far is still logged.
            SYROREL.Utils.Debugging.Logger.LogInfo("ADd ins", strAddIns.ToString());

            string ExchangeDiagnosticsFilename = Wizard2004.Settings.Current.CustomDataPath + @"\WizardDiagnostics.txt";
            string OleServerDiagnosticFilename = Wizard2004.Settings.Current.CustomDataPath + @"\WizardDiagnosticsOleServer.txt";

            string strBody = string.Empty;
            string strLicenseNumber = string.Empty;
            // This base subject gets the licence number appended when one is known.
            string strSubject = @"Support Inquiry";

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                {
                    // The body template comes from EmailPriravio.xml in the installation folder. If
                    // that file, its "xml" root or the chosen node is missing, the outer catch
                    // swallows the error and no mail is opened.
                    xmlDocument.Load(Wizard2004.Settings.Current.InstallationPath + "\\EmailPriravio.xml");
                }

                XmlNode xmlRoot = xmlDocument.SelectSingleNode("xml");

                XmlNode theNode;

                SecurityLibrary.Security security = new SecurityLibrary.Security();
                // The serial number is read only when the product is active. Otherwise
                // strLicenseNumber stays empty, and that selects the "Unregistered" template node.
                bool rc = security.IsProductActive(false);
                // Current Serial# needed only if product is active
                if (rc)
                    strLicenseNumber = security.GetSerialNumber();

                // Worked example: serial "ABC" gives the subject "Support Inquiry - License
                // Number: ABC" and the body from xml/Registered/Body.
                if (strLicenseNumber != string.Empty)
                {
                    theNode = xmlRoot.SelectSingleNode("Registered");
                    strSubject += " - License Number: " + strLicenseNumber;
                }
                else
                {
                    theNode = xmlRoot.SelectSingleNode("Unregistered");
                }

                // If the chosen node or its Body child is missing, the NullReferenceException
                // reaches the outer empty catch. No mail opens and the user sees nothing.
                strBody = theNode.SelectSingleNode("Body").InnerText;
                // open up new email
                Microsoft.Office.Interop.Outlook.Application _outlookObj = null;
                Microsoft.Office.Interop.Outlook.MailItem mailItem = null;

                try
                {
                    _outlookObj = new Microsoft.Office.Interop.Outlook.Application();
                    _outlookObj.Session.Logon(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);

                    mailItem = (Microsoft.Office.Interop.Outlook.MailItem)_outlookObj.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    mailItem.To = Wizard2004.Settings.Current.PriravioSupportEmail;

                    // add file(s)
                    foreach (string diagnosticFile in Directory.GetFiles(Wizard2004.Settings.Current.CustomDataPath, "*Diagnostics*.txt"))
                    {
                        // if file exists, then it will be added as an attachment
                        if (File.Exists(diagnosticFile))
                        {
                            // Every file in CustomDataPath matching *Diagnostics*.txt is attached,
                            // for example WizardDiagnostics.txt and
                            // WizardDiagnosticsOleServer.txt. If the folder is missing, GetFiles
                            // throws and the catch below reports the failure.
                            mailItem.Attachments.Add(diagnosticFile);
                        }
                    }

                    mailItem.Subject = strSubject;
                    mailItem.Body = strBody;

                    mailItem.Display(false);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // in case outlook isn't the default
                    EMail sendMail = new EMail();
                    // This fallback repeats the Outlook path with the EMail helper: same
                    // recipient, same attachment pattern, same subject and body. An exception
                    // thrown here is swallowed by the outermost catch.
                    sendMail.AddRecipientTo(Wizard2004.Settings.Current.PriravioSupportEmail);

                    // add file(s)
                    foreach (string diagnosticFile in Directory.GetFiles(Wizard2004.Settings.Current.CustomDataPath, "*Diagnostics*.txt"))
                    {
                        // if file exists, then it will be added as an attachment
                        if (File.Exists(diagnosticFile))
                        {
                            sendMail.AddAttachment(diagnosticFile);
                        }
                    }

                    // As in the expert mail, only a positive result is treated as an error and
                    // shown to the user.
                    int iError = sendMail.SendMailPopup(strSubject, strBody);
                    if (iError > 0)
                    {
                        String ErrorDetail = sendMail.GetLastError();
                        SYROREL.Utils.Debugging.Logger.LogError("MAPISendMail failed", ErrorDetail);
                        MessageBox.Show(string.Format("{0} was unable to send the E-mail.{1}Error: {2}", Wizard2004.WizardResourceManager.String("MessageBoxCaption"),
                            System.Environment.NewLine, ErrorDetail), Wizard2004.WizardResourceManager.String("MessageBoxCaption"));
                    }
                }
                catch (Exception ex)
                {
                    SYROREL.Utils.Debugging.Logger.LogError("Send e-Mail failed", ex.ToString());
                    MessageBox.Show(string.Format("{0} was unable to send the E-mail.", Wizard2004.WizardResourceManager.String("MessageBoxCaption")),
                        Wizard2004.WizardResourceManager.String("MessageBoxCaption"));
                }
                finally
                {
                    // The mail item and Outlook application are released in this order whether the
                    // mail opened or failed.
                    Wizard2004.SessionUI.ForceReleaseComObject((Object)mailItem, true);
                    mailItem = null;
                    Wizard2004.SessionUI.ForceReleaseComObject((Object)_outlookObj, true);
                    _outlookObj = null;
                }
            }
            catch
            {
            }
        }

        public void AboutPriravio(Microsoft.Office.Core.IRibbonControl control)
        {
            Wizard2004.AboutDialog.ShowIt();
        }

        public void RegisterMG(Microsoft.Office.Core.IRibbonControl control)
        {
            // RegisterMGDo and the control are handed to ThreadEntry.ExecuteMethod instead of
            // being called directly.
            ThreadEntry.ExecuteMethod(RegisterMGDo, control);
        }

        public void RegisterMGDo(Microsoft.Office.Core.IRibbonControl control)
        {
            // A control whose Tag is exactly "Deactivated" passes true; any other Tag passes
            // false.
            Globals.MainExcelAddIn.RegisterPriravioGraphics(control.Tag == "Deactivated");
        }


        public void VisitMGWebSite(Microsoft.Office.Core.IRibbonControl control)
        {
            // Process.Start receives the configured link as a file name, so the shell opens it
            // with its default handler.
            Process.Start(Wizard2004.Settings.Current.PriravioWebLink);
        }

        public void OnlineHelp(Microsoft.Office.Core.IRibbonControl control)
        {
            // The help page path is appended to the configured base link.
            Process.Start(Wizard2004.Settings.Current.PriravioWebLink + "/support/priravio-graphics/priravio-graphics-help/");
        }

        public void ShowHelp(Microsoft.Office.Core.IRibbonControl control)
        {
            // There seem to be cases when Excel Toolbar loses Priravio ribbon and so this code can fail.
            // In case where this exception happens, Help is not really important part of wizard workflow
            // therefore these exceptions are eaten up.
            try
            {
                // The help file named by HELP_FILE_NAME is looked up in DocsPath and shown with no
                // owner window.
                System.Windows.Forms.Help.ShowHelp(null,
                    Path.Combine(Wizard2004.Settings.Current.DocsPath, HELP_FILE_NAME));

            }
            catch
            {
            }
        }

        public void LoadPriravioSample(Microsoft.Office.Core.IRibbonControl control)
        {
            OpenWorkbookFromDocsFolder(SAMPLE_SHORT_NAME);
        }

        /// <summary>
        /// If a workbook is already open under the short name or its .xlsx form (case-insensitive),
        /// its first window is activated and nothing is opened. Otherwise the .xlsx file is opened
        /// from DocsPath. Example: "Sample" becomes "Sample.xlsx", so an open workbook named
        /// "sample.xlsx" counts as a match.
        /// </summary>
        public void OpenWorkbookFromDocsFolder(string shortName)
        {
            String targetName = Path.ChangeExtension(shortName, "xlsx");

            Excel.Application xlApp = Globals.MainExcelAddIn.apEx;
            Excel.Workbooks workbooks = xlApp.Workbooks;
            Excel.Worksheet activeSheet = xlApp.ActiveSheet as Excel.Worksheet;

            foreach (Excel.Workbook w in workbooks)
            {
                if (w.Name.ToLower() == shortName.ToLower() || w.Name.ToLower() == targetName.ToLower())
                {
                    // Excel window collections are 1-based, so index 1 is the first window.
                    w.Windows[1].Activate();    // (index) means the first window in the window collection)
                    // This return is outside the try, so the release calls in the finally below do
                    // not run on this path.
                    return;
                }
            }

            try
            {
                if (activeSheet != null)
                {
                    try
                    {
                        // A zero-size hidden text box is added and at once deleted on the active
                        // sheet. A failure here is only logged, and the workbook is still opened.
                        Excel.Shape textBox = activeSheet.Shapes.AddTextbox(Office.MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 0, 0);
                        textBox.Visible = Office.MsoTriState.msoFalse;
                        textBox.Delete();
                    }
                    catch (Exception exShape)
                    {
                        Debugging.Logger.LogError("Error preparing active sheet", exShape);
                    }
                }

                string sampleName = Path.Combine(Wizard2004.Settings.Current.DocsPath, targetName);

                // All optional Open arguments are left as Type.Missing, so Excel uses its own
                // defaults.
                workbooks.Open(sampleName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                Debugging.Logger.LogError("Error opening example charts", ex);
            }
            finally
            {
                // Passing false releases each object once rather than dropping every reference.
                // activeSheet is null when the active sheet is not a worksheet, for example a
                // chart sheet.
                Wizard2004.SessionUI.ForceReleaseComObject((Object)workbooks, false);
                workbooks = null;
                Wizard2004.SessionUI.ForceReleaseComObject((Object)activeSheet, false);
                activeSheet = null;
            }
        }

        /// <summary>
        /// Does nothing for null or for objects that are not COM wrappers. With allRefs, it keeps
        /// calling ReleaseComObject until the returned count reaches zero; a wrapper count of 3
        /// takes three calls. Otherwise it releases once.
        /// </summary>
        public static void ForceReleaseComObject(object COMObject, bool allRefs = true)
        {
            if (COMObject != null)
            {
                if (!Marshal.IsComObject(COMObject)) return;
                if (allRefs)
                    while (Marshal.ReleaseComObject(COMObject) > 0)
                    {
                    }
                else
                    Marshal.ReleaseComObject(COMObject);

            }
        }

        /// <summary>
        /// Does nothing unless the chart form exists and is visible. The resize timer is stopped
        /// while the command runs. The "EditChartData2" tag goes through UndoEntry with
        /// EditChartDataDo; every other tag is passed to the form as a command string and is
        /// followed by UpdateIfInvalidated.
        /// </summary>
        public void PriravioChartRibbonCommands(Microsoft.Office.Core.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Globals.MainExcelAddIn.chartEditor.StopResizeTimer();

                if (control.Tag.Equals("EditChartData2"))
                {
                    UndoEntry.ExecuteMethod(EditChartDataDo, control);
                }
                else
                {
                    Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(control.Tag);
                    Globals.MainExcelAddIn.chartEditor.UpdateIfInvalidated();
                }

                if (control.Tag.Equals("CloseChartEditor"))
                {
                    // The return still runs the finally block, so the ribbon refresh, cursor reset
                    // and timer restart also happen when the editor closes.
                    Globals.MainExcelAddIn.CloseAllTaskPanes();
                    return;
                }

                if (control.Tag.Equals("ApplyTheme"))
                {
                    // Theme colours are reapplied only when colour styles have been loaded.
                    if (Wizard2004.SessionUI.chartColorStyles != null)
                    {
                        Globals.MainExcelAddIn.chartEditor.UpdatePriravioColors();
                        Globals.MainExcelAddIn.UpdateTaskPanes();
                    }
                }
            }
            finally
            {
                // Runs on every exit, including exceptions: the ribbon is refreshed, the wait
                // cursor is cleared and the resize timer is restarted.
                Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
                Cursor.Current = Cursors.Default;
                Globals.MainExcelAddIn.chartEditor.StartResizeTimer();
            }
        }

        public void PriravioChartRibbonCommandsToggle(Microsoft.Office.Core.IRibbonControl control, bool isPressed)
        {
            // A toggle is sent as the Tag, a '%' separator and the bool text, for example
            // "<Tag>%True" or "<Tag>%False". Unlike the button handler, this path does not check
            // that the form exists or is visible.
            Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(control.Tag + '%' + isPressed.ToString());
            Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
        }

        public void EditChartDataDo(Microsoft.Office.Core.IRibbonControl control)
        {
            // Called through UndoEntry.ExecuteMethod from the "EditChartData2" command; the ribbon
            // is refreshed after the data edit.
            Globals.MainExcelAddIn.chartEditor.EditChartData();
            Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
        }

        /// <summary>
        /// Switches the chart family, then reapplies colours, rebuilds the chart-type gallery,
        /// refreshes the ribbon and closes the data editor pane. The wait cursor is set before
        /// these steps and cleared after them.
        /// </summary>
        public void ChangeChartType(Microsoft.Office.Core.IRibbonControl control, string selectedId, int selectedIndex)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The gallery item's id is the chart family's name (getChartTypeName): the form's ChartType command takes it.
            Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands("ChartType%" + selectedId);
            Globals.MainExcelAddIn.chartEditor.UpdatePriravioColors();
            Globals.MainExcelAddIn.chartEditor.ChartForm.InitChartTypesGallery();
            Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
            Globals.MainExcelAddIn.CloseDataEditorPane();
            Cursor.Current = Cursors.Default;
        }

        public void ChangeChartColor(Microsoft.Office.Core.IRibbonControl control, string selectedId, int selectedIndex)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (Wizard2004.SessionUI.chartColorStyles != null)
            {
                // selectedIndex picks the colour style entry, and the first key of that entry is
                // the command string sent to the form.
                Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(Wizard2004.SessionUI.chartColorStyles[selectedIndex].Keys[0]);
                Globals.MainExcelAddIn.chartEditor.UpdatePriravioColors();
                // An undo entry is recorded only when the session chart implements IChartPolicy.
                // The combined flags cover the emboss offset and transparency and the emboss,
                // glow, opacity, shadow, washout and rounded-corner effect updates.
                if (Wizard2004.Session.Chart is Wizard2004.IChartPolicy)
                {
                    Globals.MainExcelAddIn.UpdateTaskPanes();
                    Wizard2004.Session.UndoStack.Add(Wizard2004.Session.Chart, Wizard2004.UndoOperationEnum.UpdateEmbossOffset |
                                                     Wizard2004.UndoOperationEnum.UpdateEmbossTransparency |
                                                     Wizard2004.UndoOperationEnum.UpdateGraphicEffectEmboss |
                                                     Wizard2004.UndoOperationEnum.UpdateGraphicEffectGlow |
                                                     Wizard2004.UndoOperationEnum.UpdateGraphicEffectOpacity |
                                                     Wizard2004.UndoOperationEnum.UpdateGraphicEffectShadow |
                                                     Wizard2004.UndoOperationEnum.UpdateGraphicEffectWashout |
                                                     Wizard2004.UndoOperationEnum.UpdateGraphicEffectRoundedCorners);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        public void StartEditingPriravioChart(Microsoft.Office.Core.IRibbonControl control)
        {
            // If the editor form is already open, the click does nothing.
            if (Globals.MainExcelAddIn.chartEditor.IsFormOpened())
            {
                return;
            }

            Globals.MainExcelAddIn.OpenChartEditorIfSelected();
        }

        public void RegroupPriravioChart(Microsoft.Office.Core.IRibbonControl control)
        {
            // Like the "EditChartData2" command, the regroup work runs through
            // UndoEntry.ExecuteMethod rather than being called directly.
            UndoEntry.ExecuteMethod(RegroupPriravioChartDo, control);
        }

        #endregion
    }
}
