/*
 * Base editor for Gantt chart formatting. SetChartPolicy stores the policy and lets a subclass
 * fill its controls with initializing set, so change events fired during that load are ignored.
 * Later edits run SaveChanges and then raise ValueChanged unless suppressed. While a save is
 * running, savingData makes SetChartPolicy return early, so a refresh triggered by that save
 * cannot overwrite the editor being used.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
    public partial class BaseGanttValueChangedControl : UserControl
    {
        protected bool initializing;
        protected NewGantt.AbsoluteGantChartPolicy_New chartPolicy;
        protected bool savingData;
        /// <summary>
        /// Set by a subclass before an edit to save without notifying listeners. OnValueChanged
        /// clears it in finally, so it covers exactly one change.
        /// </summary>
        protected bool isDonotRiseValueChanged;

        /// <summary>
        /// Reads through chartPolicy and throws if no policy of type AbsoluteGantChartPolicy_New
        /// has been stored.
        /// </summary>
        protected NewGantt.StyleController styleController
        {
            get { return chartPolicy.StyleController; }
        }

        protected NewGantt.ChartAppearances appearances
        {
            get { return styleController.Appearances; }
        }

        public event EventHandler<EventArgs> ValueChanged;

        protected void RiseValueChanged(object sender, EventArgs e)
        {
            RiseValueChanged();
        }

        protected void RiseValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        protected void OnValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        /// <summary>
        /// Cleared flags in finally keep one failed save from leaving SetChartPolicy blocked or
        /// notifications suppressed.
        /// </summary>
        protected void OnValueChanged()
        {
            try
            {

                if (initializing)
                {
                    return;
                }

                savingData = true;

                if (SaveChanges() && !isDonotRiseValueChanged)
                {
                    RiseValueChanged();
                }
            }
            finally
            {
                savingData = false;
                isDonotRiseValueChanged = false;
            }
        }

        public BaseGanttValueChangedControl()
        {
            InitializeComponent();
        }

        public virtual bool SetChartPolicy(IChartPolicyBase cp)
        {
            bool bConReturn = false;
            try
            {

                // Reports success without touching the controls, because this call comes from
                // inside this control's own save.
                if (savingData)
                {
                    return true;
                }

                // Any other policy type leaves chartPolicy null.
                chartPolicy = cp as NewGantt.AbsoluteGantChartPolicy_New;

                initializing = true;

                bConReturn = SetControls();
            }
            finally
            {
                initializing = false;
            }

            return bConReturn;
        }

        protected virtual bool SetControls()
        {
            return false;
        }

        protected virtual bool SaveChanges()
        {
            return true;
        }

        /// <summary>
        /// Only DevExpress editors with IsModified set pass through. Other senders are ignored.
        /// </summary>
        protected void OnEditValueChanged(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.BaseEdit && (sender as DevExpress.XtraEditors.BaseEdit).IsModified)
            {
                OnValueChanged();
            }
        }
    }
}
