/*
 * Hosts the format segment view in a task pane: the constructor wires the designer view to a new
 * presentation model through a controller, and SetChartPolicy loads the policy into that model,
 * refreshes the view and returns its validity.
 */
using System.Windows.Forms;
using Wizard2004.WizardUITypes.TaskPane.Segment;

namespace Wizard2004.TaskPane.Segment
{
    public partial class TaskPaneContainer : BaseTaskPaneControl, IChartEditorTaskPaneControl
    {
        private FormatSegmentPresentation presentation;
        private FormatSegmentViewController controller;

        public TaskPaneContainer()
        {
            InitializeComponent();
            this.presentation = new FormatSegmentPresentation();
            this.controller = new FormatSegmentViewController(this.presentation, this.view);
        }

        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            this.presentation.ChartPolicy = cp as IChartPolicy;
            this.controller.UpdateView();
            return this.presentation.IsValid;
        }
    }
}
