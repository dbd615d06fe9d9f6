/*
 * Task pane for the selected adornment line of a BarBubbleScatterChartPolicy. SetChartPolicy finds
 * that line and loads it into the presentation, and the view controller then refreshes the
 * designer-built view.
 */
using System.Linq;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
    public partial class _FormatAdornmentLinesContainer : BaseTaskPaneControl, IChartEditorTaskPaneControl
    {
        private AdornmentLinesPresentation presentation;
        private AdornmentLinesViewController viewController;

        public _FormatAdornmentLinesContainer()
        {
            InitializeComponent();
            presentation = new AdornmentLinesPresentation();
            // The controller binds to view, which exists only after InitializeComponent has run.
            viewController = new AdornmentLinesViewController(presentation, view);
        }

        public bool SetChartPolicy(object chartPolicy, TaskPaneEnum taskPaneID)
        {
            if (chartPolicy == null)
                return false;

            var barBubbleScatterChartPolicy = chartPolicy as BarBubbleScatterChartPolicy;

            if (barBubbleScatterChartPolicy == null)
                return false;

            // Takes the first selected WizardAdornmentLine. When none is selected the method
            // returns false and the presentation keeps its previous state.
            var line = barBubbleScatterChartPolicy.GetAdornmentLines()
                    .OfType<WizardAdornmentLine>()
                        .Where(adornmentLine => adornmentLine.Selected).FirstOrDefault();

            if (line == null)
                return false;

            // Display order is passed only when the policy also implements IBarChartPolicy;
            // otherwise null is passed.
            presentation.Initialize(chartPolicy as IChartPolicy, line, (chartPolicy as IBarChartPolicy)?.BarsDisplayOrder);
            viewController.UpdateView();

            return true;
        }

    }
}
