using System;

namespace Wizard2004
{
    #region ChartPolicyEventArgs Class

    /// <summary>
    /// Arguments issued with a chart policy changed event.
    /// </summary>
    public class ChartPolicyEventArgs : EventArgs
    {
        public ChartPolicyEventArgs(IChartPolicy chartPolicy, UndoOperationEnum operation, bool refresh)
        {
            this.chartPolicy = chartPolicy;
            this.operation = operation;
            this.refresh = refresh;
        }

        /// <summary>
        /// Only a getter is shown, so this stays at its default unless set inside the class.
        /// </summary>
        private IChartPolicy chartPolicy;

        /// <summary>
        /// The chart policy that generated the event.
        /// </summary>
        public IChartPolicy ChartPolicy
        {
            get { return chartPolicy; }
        }

        private UndoOperationEnum operation;

        /// <summary>
        /// The operation that generated the event.
        /// </summary>
        public UndoOperationEnum Operation
        {
            get { return operation; }
        }

        /// <summary>
        /// Defaults to false, so unless set otherwise a handler is not asked to refresh the chart.
        /// </summary>
        private bool refresh = false;

        /// <summary>
        /// Flag to indicate whether the chart should be refreshed.
        /// Can be useful when several properties are changed in the chart policy.
        /// In this case, it is possible when trapping the event to avoid repeated refreshes.
        /// </summary>
        public bool Refresh
        {
            get { return refresh; }
        }

        /// <summary>
        /// Defaults to PropertyEdit; unlike the other members it can be changed after the args are
        /// built.
        /// </summary>
        private ChartPolicyChangeReasonEnum changeReason = ChartPolicyChangeReasonEnum.PropertyEdit;

        /// <summary>
        /// Indicates why the properties were changed.
        /// </summary>
        public ChartPolicyChangeReasonEnum ChangeReason
        {
            get { return changeReason; }
            set { changeReason = value; }
        }
    }
    #endregion

    #region SelectionChangedEventArgs Class

    /// <summary>
    /// Arguments issued with a selection changed event.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as Object, so handlers must check or cast it to the chart object type they expect.
        /// </summary>
        private Object selectedObject;

        /// <summary>
        /// The chart object selected.
        /// </summary>
        public Object SelectedObject
        {
            get { return selectedObject; }
            set { selectedObject = value; }
        }
    }
    #endregion
}
