#region Using Directives

using System;
using System.Globalization;
using System.Reflection;
using SYROREL.Utils.Debugging;
using Microsoft.Office.Core;
using System.Windows.Forms;

#endregion

namespace WizardAddin
{
    /// <summary>
    /// Handles undo entries
    /// </summary>
    public class UndoEntry
    {
        /// <summary>
        /// Set text that appears in undo button
        /// </summary>
        /// <param name="str">Text to set in undo button</param>
        public static void SetUndoString(string str)
        {
            // Only the active presentation receives the undo text, so this fails if no
            // presentation is open.
            var objPresentation = Globals.MainAddIn.Application.ActivePresentation;

            object[] paramArray = { str };
            // Late-bound call by name, so the member is looked up only at run time; a missing
            // member throws here rather than at compile time.
            var res = objPresentation.GetType().InvokeMember(
                "SetUndoText",
                BindingFlags.InvokeMethod,
                null,
                objPresentation,
                paramArray);
        }

        /// <summary>
        /// Create an undo entry
        /// </summary>
        /// <returns>True for success</returns>
        public static bool StartUndoEntry()
        {
            // Stays false when the version is neither 14 or later nor exactly 12.0, so other
            // versions get no undo entry.
            var bSucceeded = false; // Assume we're not successful
            try
            {
                // The invariant culture parses the version with a dot as separator, e.g. "14.0"
                // gives 14 on any locale.
                var PPTVersion = Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture);
                if (PPTVersion >= 14)
                {
                    var objApp = Globals.MainAddIn.Application;
                    // Late-bound so the add-in still compiles against interop types that may lack
                    // this member.
                    var res = objApp.GetType().InvokeMember(
                        "StartNewUndoEntry",
                        BindingFlags.InvokeMethod,
                        null,
                        objApp,
                        null);
                    bSucceeded = true;
                }
                else
                {
                    if (PPTVersion == 12.0)
                    {
                        // Success is only a zero return from the cast interface call; any other
                        // value leaves the result false.
                        bSucceeded = (((IPPTUndo)Globals.MainAddIn.Application).StartUndoEntry() == 0);
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                var errMessage = Logger.GenerateExceptionMessage(ex);
                Logger.LogError("ChartWizard Error Handling Error", errMessage);
            }
            catch (Exception ex)
            {
                // Any failure other than a bad cast is shown to the user instead of logged, and
                // the method still returns false.
                MessageBox.Show(ex.Message);
            }
            return bSucceeded;
        }

        public static void ExecuteMethod(InvokeCommandDelegate method, IRibbonControl control)
        {
            // BeginInvoke queues the call on the thread that owns txtCtl and returns at once, so
            // the command runs after this method has returned.
            Globals.MainAddIn.txtCtl.BeginInvoke(new CommandExecutorDelegate(Caller), new object[] { method, control });
        }

        public static void ExecuteMethod(InvokeCommandDelegateNoParams method)
        {
            Globals.MainAddIn.txtCtl.BeginInvoke(new CommandExecutorDelegateNoParams(Caller), new object[] { method });
        }

        /// <summary>
        /// Starts the undo entry and executes the method
        /// </summary>
        /// <param name="method">Method to execute</param>
        /// <param name="control">Ribbon context object</param>
        private static void Caller(InvokeCommandDelegate method, IRibbonControl control)
        {
            // The undo entry is opened before the command so that all of its changes fall into one
            // undo step; its result is ignored and the command runs even when it fails.
            StartUndoEntry();
            method(control);

            // Runs only if the command returns normally; an exception from the command skips it.
            AddInUtilities.CallGC();
        }

        private static void Caller(InvokeCommandDelegateNoParams method)
        {
            StartUndoEntry();
            method();
            AddInUtilities.CallGC();
        }

        /// <summary>
        /// Invokes the specified delegate, passing along the ribbon context object 
        /// and the extra parameters with the function call.
        /// </summary>
        /// <param name="method">The command to execute</param>
        /// <param name="control">The ribbon context object</param>
        /// <param name="prms">The extra parameters for the command</param>
        public static void ExecuteMethod(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            Globals.MainAddIn.txtCtl.BeginInvoke(
                new CommandExecutorDelegateParams(CallerParams),
                new object[] { method, control, prms });
        }

        /// <summary>
        /// Starts the undo entry and executes the method
        /// </summary>
        /// <param name="method">Method to execute</param>
        /// <param name="control">Ribbon context object</param>
        /// <param name="prms">The extra parameters for the command</param>
        private static void CallerParams(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            // Unlike the other callers, this path does not call CallGC after the command.
            StartUndoEntry();
            method(control, prms);
        }
    }
}
