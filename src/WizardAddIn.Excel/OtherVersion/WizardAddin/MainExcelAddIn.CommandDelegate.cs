/*
 * Declares, within the MainExcelAddIn partial class, a delegate type whose signature pairs a task
 * pane value with a boolean flag, so that any method of that shape can be stored and invoked
 * through one reference.
 */
using Microsoft.Office.Tools;
using PriravioUI;
using Wizard2004;
using System.Windows.Forms;
using WizardAddin.Properties;
using System.Management;
using Microsoft.Office.Core;
using DevExpress.XtraBars;
using DevExpress.Utils;
using Dordeto.Utils;
using Office = Microsoft.Office.Core;
using Wizard2004.Autoplot;
using UpdateWizardStuff;
using Excel = Microsoft.Office.Interop.Excel;
using RenreTra.Resources;
using RenreTra.Interfaces;
using WizardAddin.SWD;
using Dordeto;
using DevExpress.XtraTab;
using Microsoft.Win32;
using static Dordeto.SWDModelValidation;
using WizardUnGrouping;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using WizardManagers;
using WizardAddin.SWD.ResourceManager;
using ChartWizard.Charts.SWD;
using BlogPublisher;
using IPC;
using ChartWizard.Events;
using ChartWizard.Charts.Atmos;
using ChartWizard.Charts.AnvilElevators;
using Wizard2004.Events;
using WizardAddin.NewMenus;
using Anvil.BlogPublisher;
using Anvil.BlogPublisher.Implementations;
using PriravioCommands;
using WizardAddin.RibbonAdapters;
using ChartWizard.Excel.Commands.NewChartCommands;
using PriravioCommands.ViewModels;
using Anvil.BlogPublisher.Instrumentation.Eventing;
using Wizard2004.Exceptions;
using WizardAddin.RibbonAdapters.Implementations;
using ChartWizard.Excel.Commands.AutoSizeCharts;
using WizardAddin.VbaUtilities;
using WizardAddin.Local.ExcelHelpers;
using AnvilSWDCore;
using AnvilSWDData;
using Excel2004Data;
using PriravioUI.Properties;

namespace WizardAddin
{
    partial class MainExcelAddIn
    {
        /// <summary>
        /// A method taking a TaskPaneEnum and a bool and returning nothing can be bound to this
        /// type; the flag's meaning, suggested by its name, is not enforced by the delegate, so it
        /// depends on each bound method.
        /// </summary>
        public delegate void CommandExecutorDelegateParams2(TaskPaneEnum taskPane, bool onlyIfVisible);
    }
}
