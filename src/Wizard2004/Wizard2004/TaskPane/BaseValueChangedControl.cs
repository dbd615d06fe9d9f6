/*
 * Base editor for IChartPolicy formatting. SetChartPolicy stores the policy in fb and has the
 * subclass load its controls with initializing set, so change events from that load are ignored.
 * User edits go through SaveChanges and then raise ValueChanged unless isDonotRiseValueChanged was
 * set for that one change. savingData blocks SetChartPolicy while a save is in progress.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
    public partial class BaseValueChangedControl : UserControl
    {
        protected bool initializing;
        protected IChartPolicy fb;
        /// <summary>
        /// Read-only view of fb. Only SetChartPolicy assigns it, and it stays null until then.
        /// </summary>
        protected IChartPolicy chartPolicy { get { return fb; } }
        protected bool savingData;
        protected bool isDonotRiseValueChanged;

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
        /// Both flags are reset in finally, so an exception in SaveChanges cannot leave policy
        /// updates blocked or notifications suppressed.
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

        public BaseValueChangedControl()
        {
            InitializeComponent();
        }

        public virtual bool SetChartPolicy(IChartPolicy cp)
        {
            bool bConReturn = false;
            try
            {

                // A refresh arriving during this control's own save returns true and keeps the
                // current editor values.
                if (savingData)
                {
                    return true;
                }

                fb = cp;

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
        /// Only DevExpress editors with IsModified set cause a save. Other senders are dropped.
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
