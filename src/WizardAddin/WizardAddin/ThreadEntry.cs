#region --- Using Directives ---

using SYROREL.Utils.Debugging;
using Microsoft.Office.Core;

#endregion

namespace WizardAddin
{
    /// <summary>
    /// Executes commands on the add-in's UI thread without an undo entry
    /// </summary>
    public class ThreadEntry
    {
        /// <summary>
        /// Invokes the specified delegate, passing along the ribbon context object with the function call.
        /// </summary>
        /// <param name="method">The command to execute</param>
        /// <param name="control">The ribbon context object</param>
        public static void ExecuteMethod(InvokeCommandDelegate method, IRibbonControl control)
        {
            // The command runs later on the thread that owns txtCtl, not on the caller's thread;
            // this method does not wait for it.
            Globals.MainAddIn.txtCtl.BeginInvoke(new CommandExecutorDelegate(Caller), new object[] { method, control });
        }

        /// <summary>
        /// Executes the method
        /// </summary>
        /// <param name="method">Method to execute</param>
        /// <param name="control">Ribbon context object</param>
        private static void Caller(InvokeCommandDelegate method, IRibbonControl control)
        {
            // No undo entry is opened here, so the presentation program's own undo grouping
            // applies to this command's changes.
            method(control);

            // Skipped when the command throws, since there is no try block around the call.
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
            // The extra parameters travel as a single array element, so the queued call receives
            // them as one array.
            Globals.MainAddIn.txtCtl.BeginInvoke(
                new CommandExecutorDelegateParams(CallerParams),
                new object[] { method, control, prms });
        }

        /// <summary>
        /// Executes the method
        /// </summary>
        /// <param name="method">Method to execute</param>
        /// <param name="control">Ribbon context object</param>
        /// <param name="prms">The extra parameters for the command</param>
        private static void CallerParams(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            method(control, prms);

            AddInUtilities.CallGC();
        }
    }
}
