/*
 * Posts commands to the txtCtl control's thread with BeginInvoke, in the same way as ThreadEntry,
 * with overloads for commands that take no arguments, a ribbon control, a control with extra
 * arguments, or an Excel Shape to recalculate. The no-argument and control-only variants run
 * through a Caller wrapper that calls ExcelAddInUtilities.CallGC after the command. The Shape
 * variant is posted directly and the params variant uses a wrapper without CallGC, so neither of
 * those calls it.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace WizardAddin
{
    public class UndoEntry
    {
        public static void SetUndoString(string str)
        {
            var addIn = Globals.MainExcelAddIn.Application.ActiveWorkbook;
            object[] prms = { str };
        }
        public static void ExecuteMethod(InvokeCommandDelegate method, IRibbonControl control)
        {
            Globals.MainExcelAddIn.txtCtl.BeginInvoke((CommandExecutorDelegate)Caller, new object[] { method, control });
        }

        public static void ExecuteMethod(InvokeCommandDelegateRecalculate method, Microsoft.Office.Interop.Excel.Shape shape)
        {
            // The recalculation delegate is handed to BeginInvoke as it is, with the shape as its
            // only argument, and no wrapper runs after it.
            Globals.MainExcelAddIn.txtCtl.BeginInvoke(method, new object[] { shape });
        }

        public static void ExecuteMethod(InvokeCommandDelegateNoParams method)
        {
            // The cast to CommandExecutorDelegateNoParams picks the one-argument Caller from the
            // two overloads that share the name.
            Globals.MainExcelAddIn.txtCtl.BeginInvoke((CommandExecutorDelegateNoParams)Caller, new object[] { method });
        }
      
        private static void Caller(InvokeCommandDelegate method, IRibbonControl control)
        {
            method.Invoke(control);
            ExcelAddInUtilities.CallGC();
        }

        private static void Caller(InvokeCommandDelegateNoParams method)
        {
            method.Invoke();
            ExcelAddInUtilities.CallGC();
        }
        public static void ExecuteMethod(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            Globals.MainExcelAddIn.txtCtl.BeginInvoke((CommandExecutorDelegateParams)CallerParams, new object[] { method, control, prms });
        }
        private static void CallerParams(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms)
        {
            // Unlike ThreadEntry.CallerParams, this wrapper does not call CallGC after the
            // command.
            method.Invoke(control, prms);
        }
    }
}
