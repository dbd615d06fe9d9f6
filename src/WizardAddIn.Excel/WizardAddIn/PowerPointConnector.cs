/*
 * Finds a running PowerPoint, or starts one when asked to. It checks that PowerPoint answers COM
 * calls within a short timeout, then returns the automation object of the first connected COM
 * add-in whose ProgId is in a fixed list. The PowerPoint reference lives in a static field shared
 * by getPPPriravioAddIn, SetPPVisible and CloseSessionWithPP, so the last two act on whatever the
 * most recent lookup stored. A probe on a background thread sets fTestingPPT and clears it only if
 * its COM calls return. A flag still set afterwards is read as PowerPoint being busy.
 */
namespace WizardAddin
{
    using Microsoft.Office.Interop.PowerPoint;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Office.Core;
    using Microsoft.CSharp.RuntimeBinder;
    using SYROREL.Utils.Debugging;
    using System.Threading;
    using Wizard2004;
    using WizardAddIn.Properties;

    /// <summary>
    /// Holds the one shared PowerPoint application reference for this add-in; getPPPriravioAddIn
    /// sets it and CloseSessionWithPP releases and clears it.
    /// </summary>
    internal class PowerPointConnector
    {
        /// <summary>
        /// Stays true if the probe thread blocks, or if it throws before reaching the reset,
        /// because TestPP's catch does not clear it.
        /// </summary>
        public static bool fTestingPPT = false;
        private static Microsoft.Office.Interop.PowerPoint.Application ap;
        /// <summary>
        /// Compared with == against each add-in's ProgId, so the match is exact and case-sensitive.
        /// </summary>
        private static string[] PossibleAddInNames = new string[] { "PriravioGraphicsAddin", "PriravioAddIn07", "PriravioAddIn10" };

        /// <summary>
        /// Touches Presentations and COMAddIns only to see whether PowerPoint responds. The values
        /// read are discarded.
        /// </summary>
        private static void TestPP()
        {
            try
            {
                fTestingPPT = true;
                var testApp = ap ?? (Microsoft.Office.Interop.PowerPoint.Application)Marshal.GetActiveObject("Powerpoint.Application");
                var t = testApp.Presentations.Count;
                var y = testApp.COMAddIns.Count;
                fTestingPPT = false;
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns null when PowerPoint is not running and startPPifNeeded is false, when it does
        /// not respond, when no listed add-in is connected, or when any exception occurs. isBusy is
        /// set only on the timeout and failed-probe paths. Messages are shown only when
        /// startPPifNeeded is true.
        /// </summary>
        public static object getPPPriravioAddIn(bool startPPifNeeded, out bool isBusy)
        {
            object toReturn = null;
            isBusy = false;
            string errorMessage = string.Format(WizardAddIn.Properties.Resources._0_cannot_perform_this_action_, Wizard2004.BaseResourceStrings.ProductName);
            try
            {
                try
                {
                    // GetActiveObject throws when no PowerPoint instance is registered as running,
                    // and the catch turns that into a null reference.
                    ap = (Microsoft.Office.Interop.PowerPoint.Application)Marshal.GetActiveObject("Powerpoint.Application");
                }
                catch { ap = null; }

                if (ap == null)
                {
                    if (startPPifNeeded)
                    {
                        Guid uuid = new Guid("91493441-5A91-11CF-8700-00AA0060263B"); // PowerPoint.Application
                        Type type = Marshal.GetTypeFromCLSID(uuid);
                        // Starts a new PowerPoint instance from its CLSID when none is running and
                        // the caller allowed it.
                        ap = (Microsoft.Office.Interop.PowerPoint.Application)Activator.CreateInstance(type);
                    }
                    else
                        return null;
                }

                // A flag still true here means an earlier probe thread never finished, so this
                // call gives up without starting another probe and leaves isBusy false.
                if (fTestingPPT)
                {
                    if (startPPifNeeded)
                    {
                        MessageBox.Show(errorMessage, Wizard2004.BaseResourceStrings.ProductName);
                    }
                    return null;
                }

                var t1 = new Thread(TestPP);
                t1.Start();
                // Waits at most 100 ms for the probe. On timeout the thread keeps running and
                // leaves fTestingPPT true, which the check above catches on the next call.
                if (!t1.Join(100))
                {
                    if (startPPifNeeded)
                    {
                        MessageBox.Show(errorMessage, Wizard2004.BaseResourceStrings.ProductName);
                    }
                    isBusy = true;
                    return null;

                }

                try
                {
                    // The probe finished in time, but a flag still set means it threw before
                    // clearing it.
                    if (fTestingPPT)
                        throw new Exception(errorMessage);

                    var t = ap.Presentations.Count;
                }
                catch
                {
                    if (startPPifNeeded)
                    {
                        MessageBox.Show(errorMessage, Wizard2004.BaseResourceStrings.ProductName);
                    }
                    isBusy = true;
                    return null;
                }
                finally
                {
                    // Cleared on every path, so a failed probe that has finished does not make the
                    // next call report that a probe is still pending.
                    fTestingPPT = false;
                }

                var topent = ap.Visible;
                foreach (COMAddIn ppca in ap.COMAddIns)
                {
                    try
                    {
                        // Only add-ins that are currently connected are checked.
                        if (ppca.Connect) //is loaded okay
                        {
                            foreach (var AddInName in PossibleAddInNames)
                            {
                                if (ppca.ProgId == AddInName)
                                {
                                    toReturn = ppca.Object;
                                    // This break leaves only the name loop. The check after the
                                    // try leaves the add-in loop.
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure reading one add-in is logged, and the scan moves on to the
                        // next add-in.
                        Logger.LogError("Exception during finding AddIn", ex);
                    }

                    if (toReturn != null)
                        break;


                }
            }
            catch (Exception ex)
            {
                Logger.LogError("Cannot get MG AddIn", ex);
                toReturn = null;
            }
            return toReturn;
        }

        /// <summary>
        /// force PowerPoint (after MG) to exit
        /// </summary>
        public static void CloseSessionWithPP()
        {
            // Leaves ap null afterwards, so a later getPPPriravioAddIn must look up or start
            // PowerPoint again.
            PriravioExcelRibbon.ForceReleaseComObject(ap, true);
            // Leaves ap null afterwards, so a later getPPPriravioAddIn must look up or start
            // PowerPoint again.
            ap = null;
        }

        /// <summary>
        /// Expects ap to be set by an earlier getPPPriravioAddIn; with ap null this throws.
        /// </summary>
        public static void SetPPVisible(bool isVisible)
        {
            if (isVisible)
            {
                ap.Visible = MsoTriState.msoTrue;
                // With SWP_NOMOVE and SWP_NOSIZE the window keeps its place and size;
                // SWP_SHOWWINDOW shows it, and an insert-after handle of 0 puts it at the top of
                // the Z order.
                Win32.SetWindowPos(ap.HWND, 0, 0, 0, 0, 0, (uint)(Win32.SetWindowPosEnum.SWP_NOMOVE | Win32.SetWindowPosEnum.SWP_NOSIZE | Win32.SetWindowPosEnum.SWP_SHOWWINDOW));
            }
            else
                ap.Visible = MsoTriState.msoFalse;
        }
    }
}
