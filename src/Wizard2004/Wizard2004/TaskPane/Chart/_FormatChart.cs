/*
 * Hosts chart-editing controls on four tabs (general options, number formats, sort, style) and
 * connects their change events and command requests to the task pane's own handlers. The
 * parameterless constructor builds the layout and then wires the events. SetChartPolicy gives
 * every sub-control the same policy, and the sort control's answer decides whether the Sort tab is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004;

namespace Wizard2004.TaskPane.Chart
{
    public partial class _FormatChart : BaseTaskPaneControl, IChartEditorTaskPaneControl
    {
        public _FormatChart( List<SortedList<string, Bitmap>> chartColorStyles)
        {
        }

        public List<SortedList<string, Bitmap>> ChartColorStyles
        {
            set
            {
                chartStyleControl.ChartColorStyles = value;
            }
        }

        public string PaletteForDisplay
        {
            set
            {
                chartStyleControl.PaletteForDisplay = value;
            }
        }
        
        public _FormatChart()
        {
            InitializeComponent();
                        
            // The sub-controls only exist after InitializeComponent, so subscribing before it
            // would dereference null fields.
            chartOptionsControl.OpenTaskPaneRequest = OnOpenTaskPaneRequest;
            chartOptionsControl.ValueChanged += ValueChanged;
            chartOptionsControl.LabelDisplayChanged += new EventHandler<EventArgs>(chartOptionsControl_LabelDisplayChanged);
            chartOptionsControl.ShowMarginsChanged += new EventHandler<EventArgs>(chartOptionsControl_ShowMarginsChanged);
            chartOptionsControl.DisableLinksConnectorsChanged += new EventHandler<EventArgs>(chartOptionsControl_DisableLinksConnectorsChanged);
            chartNumbersFormatsControl.ValueChanged += ValueChanged;
            chartStyleControl.ValueChanged += ValueChanged;
            chartSortControl.ValueChanged += ValueChanged;
            chartStyleControl.ExecuteCommand = OnCommandRequest;
            SetEnterEventHandler(uxTabControl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // SetChartPolicy can take a page out of uxTabControl, and a removed page is no longer
            // in the control tree, so it is disposed here directly.
            tabNumbers.Dispose();
            tabSort.Dispose();
            base.Dispose(disposing);
        }
        
        void chartOptionsControl_ShowMarginsChanged(object sender, EventArgs e)
        {
            OnCommandRequest("HideShowMargins");
        }
        
        void chartOptionsControl_LabelDisplayChanged(object sender, EventArgs e)
        {
            // The sender's string form is passed on as the command name.
            OnCommandRequest(sender.ToString());
        }

        void chartOptionsControl_DisableLinksConnectorsChanged(object sender, EventArgs e)
        {
            OnCommandRequest("HideShowManualLinksConnector");
        }

        protected override UndoOperationEnum UndoOperation
        {
            get
            {
                return UndoOperationEnum.Switch2TaskPaneNoUndo;
            }
        }

        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            // If cp is not an IChartPolicy, the cast yields null and that null goes to every
            // sub-control.
            chartPolicy = cp as IChartPolicy;
            chartOptionsControl.SetChartPolicy(cp as IChartPolicy);
            chartStyleControl.SetChartPolicy(cp as IChartPolicy);
            if (!uxTabControl.TabPages.Contains(tabNumbers))
                uxTabControl.TabPages.Add(tabNumbers);

            chartNumbersFormatsControl.SetChartPolicy(cp as IChartPolicy);
            // The sort control's return value alone decides whether the Sort tab is present.
            if (chartSortControl.SetChartPolicy(cp as IChartPolicy))
            {
                if (!uxTabControl.TabPages.Contains(tabSort))
                    uxTabControl.TabPages.Insert(2, tabSort);
            }
            else
            {
                if (uxTabControl.TabPages.Contains(tabSort))
                    uxTabControl.TabPages.Remove(tabSort);
            }

            // Any other pane value leaves the current tab selection unchanged.
            if (pane == TaskPaneEnum.ChartNumbersFormats)
                uxTabControl.SelectedTabPage = tabNumbers;
            return true;
        }
    }
}
