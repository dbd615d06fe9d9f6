/*
 * Posts ribbon command delegates through BeginInvoke on the add-in's txtCtl control, so each
 * command runs later on that control's thread, outside the ribbon callback.
 * ExcelAddInUtilities.CallGC runs after each command. ExecuteMethod returns at once, so exceptions
 * from a command are not seen by its caller.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace WizardAddin
{
    public class ThreadEntry
    {
        public delegate void ExecuteMethodDelegate(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms);

        public static void ExecuteMethod(InvokeCommandDelegate method, IRibbonControl control)
        {
            Globals.MainExcelAddIn.txtCtl.BeginInvoke((CommandExecutorDelegate)Caller, new object[] { method, control });
        }
       
        private static void Caller(InvokeCommandDelegate method, IRibbonControl control)
        {
            method.Invoke(control);
            ExcelAddInUtilities.CallGC();
        }
        public static void ExecuteMethod(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            // prms is passed as a single element of the argument array, so CallerParams receives
            // it unchanged as its params array.
            Globals.MainExcelAddIn.txtCtl.BeginInvoke((CommandExecutorDelegateParams)CallerParams, new object[] { method, control, prms });
        }
        private static void CallerParams(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            method.Invoke(control, prms);
            ExcelAddInUtilities.CallGC();
        }
    }
}
