/*
 * Holds add-in-wide static references: the main add-in instance and the application factory, plus
 * a ribbon collection built on first use. The add-in instance and the factory can each be set only
 * once, and a second assignment throws NotSupportedException. Ribbons builds its collection from
 * Factory.GetRibbonFactory(), so Factory must be assigned before Ribbons is first read.
 */
using System;
using Microsoft.Office.Tools.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace WizardAddin {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class Globals {
        
        /// <summary>
        /// The private constructor blocks instances, since every member here is static.
        /// </summary>
        private Globals() {
        }

        internal static MainExcelAddIn MainExcelAddIn
        {
            get
            {
                return _MainExcelAddIn;
            }
            set
            {
                // Set-once rule: the first assignment is kept, and any later one throws, even when
                // it passes null or the same object.
                if ((_MainExcelAddIn == null))
                {
                    _MainExcelAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        private static Microsoft.Office.Tools.Excel.ApplicationFactory _factory;
        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                if ((_factory == null))
                {
                    _factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                // The first read creates the collection and caches it. Every later read returns
                // that same instance.
                if ((_ThisRibbonCollection == null))
                {
                    _ThisRibbonCollection = new ThisRibbonCollection(Globals.Factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
