using System.Collections.Generic;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// The engine's toolbar manager: the IToolbarManager of the chart window, working on the
    /// window's bar items through ToolBarManager.
    /// </summary>
    public class EngineToolbarManager : IToolbarManager
    {
        private readonly ToolbarManagers managers;

        public EngineToolbarManager()
        {
            managers = new ToolbarManagers(this);
        }

        /// <summary>
        /// The toolbar manager the Shell holds.
        /// </summary>
        public static EngineToolbarManager Instance
        {
            get { return Shell.Window as EngineToolbarManager; }
        }

        public UIToolItem this[string toolName]
        {
            get { return ToolBarManager.Tool[toolName]; }
        }

        public UIToolItem this[int toolId]
        {
            get
            {
                if (ToolBarManager.BarItems != null)
                {
                    foreach (DevExpress.XtraBars.BarItem item in ToolBarManager.BarItems)
                    {
                        if (item.Id == toolId)
                            return ToolBarManager.Tool[item.Name];
                    }
                }
                return ToolBarManager.Tool[toolId.ToString(System.Globalization.CultureInfo.InvariantCulture)];
            }
        }

        public UIToolItemsCollection Tools
        {
            get { return ToolBarManager.Tool; }
        }

        public ToolbarManagers UIToolbarManagers
        {
            get { return managers; }
        }

        public object GetTool(string toolName)
        {
            return ToolBarManager.Tool[toolName];
        }

        public void SetContextMenuFor(object sender, string menuKey = null)
        {
            ToolBarManager.SetContextMenuFor(sender, menuKey);
        }

        public MRUColors MRUColors
        {
            get { return ToolBarManager.MRU_Colors; }
        }

        public MRUPatterns MRUPatterns
        {
            get { return ToolBarManager.MRU_Patterns; }
        }

        public void SetImagePattern(string toolName, PatternStyle pattern)
        {
            ToolBarManager.SetImagePattern(toolName, pattern);
        }

        public void SetImageColor(string toolName, WizColor color)
        {
            ToolBarManager.SetImageColor(toolName, color);
        }

        public void SetComboSelectedValue(string toolName, string val)
        {
            ToolBarManager.SetComboSelectedValue(toolName, val);
        }

        public void SetIconForGrowthLineCalculation(bool b)
        {
            ToolBarManager.SetIconForGrowthLineCalculation(b);
        }

        public void SetIconForMenuAutoRecalcFitTest()
        {
            ToolBarManager.SetIconForMenuAutoRecalcFitTest();
        }

        public void ToolbarSuppressEvents()
        {
            ToolBarManager.ToolbarSuppressEvents();
        }

        public void ToolbarResumeEvents()
        {
            ToolBarManager.ToolbarResumeEvents();
        }

        public void SetToolbarsState(bool en)
        {
            ToolBarManager.SetToolbarsState(en);
        }

        public void SetSubMenuImage(string subMenuName, int imageIndex)
        {
            ToolBarManager.SetSubMenuImage(subMenuName, imageIndex);
        }

        public void ShowStatusBarInfo(object obj)
        {
            if (obj is ISelectable)
                SessionUI.ShowStatusBarInfo((ISelectable)obj);
        }

        public void ClearStatusBarInfo()
        {
            SessionUI.ClearStatusBarInfo();
        }

        public void SetMouseCursor(MGCursor cursor)
        {
            SessionUI.SetChartControlCursor(cursor);
        }

        /// <summary>
        /// The selection changed: the status bar no longer tells of the old one.
        /// </summary>
        public void ChangeSelection()
        {
            SessionUI.ClearStatusBarInfo();
        }

        public void Refresh()
        {
            SessionUI.InvalidateChart();
        }

        public void SetToolEnabled(string toolName, bool enable)
        {
            ToolBarManager.SetToolEnabled(toolName, enable);
        }

        public void SetToolEnabled(string toolName, bool enable, string toolTip, string toolText)
        {
            ToolBarManager.SetToolEnabled(toolName, enable, toolTip, toolText);
        }

        public void SetToolVisibleEnable(string toolName, bool visible, bool enabled)
        {
            ToolBarManager.SetToolVisibleEnable(toolName, visible, enabled);
        }

        public void SetToolChecked(string toolName, bool check)
        {
            ToolBarManager.SetToolChecked(toolName, check);
        }

        public bool IsToolChecked(string toolName)
        {
            return ToolBarManager.IsToolChecked(toolName);
        }

        public void SetToolCaption(string toolName, string caption)
        {
            ToolBarManager.SetToolCaption(toolName, caption);
        }
    }

    /// <summary>
    /// Toolbar managers by name; every tool of the chart window is in the one manager, which
    /// answers for any name not registered otherwise.
    /// </summary>
    public class ToolbarManagers
    {
        private readonly IToolbarManager main;
        private readonly Dictionary<string, IToolbarManager> byName = new Dictionary<string, IToolbarManager>();

        public ToolbarManagers(IToolbarManager main)
        {
            this.main = main;
        }

        public IToolbarManager this[string name]
        {
            get
            {
                IToolbarManager manager;
                return byName.TryGetValue(name, out manager) ? manager : main;
            }
            set { byName[name] = value; }
        }
    }
}
