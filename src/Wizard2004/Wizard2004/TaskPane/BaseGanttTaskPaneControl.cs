/*
 * Base task pane for a Gantt chart policy. An edit handler saves the pane's values, recalculates
 * the chart and pushes an undo entry. Three request events let the pane ask its host to open
 * another pane, run a command or close itself. SetEnterEventHandler wires a control tree so that
 * focusing an editor or switching tabs clears the chart selection and repaints. A derived class
 * must assign chartPolicy and override SaveChanges and UndoOperation before edits reach
 * SaveAndRecalculate.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using NewGantt;

namespace Wizard2004.TaskPane
{
    public partial class BaseGanttTaskPaneControl : UserControl
    {
        protected IChartPolicyBase chartPolicy;
        /// <summary>
        /// True only while SaveAndRecalculate runs. Derived code can test it to ignore refreshes
        /// caused by its own save.
        /// </summary>
        protected bool savingData;

        public TaskPaneEnum TaskPaneID { get; set; }

        /// <summary>
        /// Throws unless overridden. Any subclass whose SaveChanges returns true must supply an
        /// undo kind, or every save fails after the chart has already been recalculated.
        /// </summary>
        protected virtual UndoOperationEnum UndoOperation
        {
            get { throw new NotImplementedException(); }
        }

        public BaseGanttTaskPaneControl()
        {
            InitializeComponent();
        }

        protected virtual void ValueChanged(object sender, EventArgs e)
        {
            SaveAndRecalculate();
        }

        /// <summary>
        /// Recalculation and the undo entry happen only when SaveChanges returns true. The finally
        /// block clears savingData even if saving, recalculating or the undo push throws.
        /// </summary>
        protected void SaveAndRecalculate()
        {
            try
            {
                savingData = true;

                if (SaveChanges())
                {
                    chartPolicy.RecalculateChart();
                    Session.UndoStack.Add(chartPolicy, UndoOperation, null);
                }
            }
            finally
            {
                savingData = false;
            }
        }

        /// <summary>
        /// Default accepts the edit, so a subclass that does not override this still recalculates
        /// and records undo on every change.
        /// </summary>
        protected virtual bool SaveChanges()
        {
            return true;
        }

        public event EventHandler<OpenTaskPaneRequestEventArgs> OpenTaskPaneRequest;

        protected void OnOpenTaskPaneRequest(TaskPaneEnum taskPane)
        {
            if (OpenTaskPaneRequest != null)
            {
                OpenTaskPaneRequest(this, new OpenTaskPaneRequestEventArgs(taskPane));
            }
        }

        public event EventHandler<CommandRequestEventArgs> CommandRequest;

        protected void OnCommandRequest(object command)
        {
            if (CommandRequest != null)
            {
                CommandRequest(this, new CommandRequestEventArgs(command));
            }
        }

        public event EventHandler<System.EventArgs> CloseTaskPaneRequest;

        protected void OnCloseTaskPaneRequest()
        {
            if (CloseTaskPaneRequest != null)
            {
                CloseTaskPaneRequest(this, new EventArgs());
            }
        }

        protected void FormatControls_OnEnter(object sender, EventArgs e)
        {
            if (chartPolicy != null)
            {
                chartPolicy.DeselectAll();
                chartPolicy.Invalidate();
            }
        }

        protected void xtraTabs_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (chartPolicy != null)
            {
                chartPolicy.DeselectAll();
                chartPolicy.Invalidate();
            }
        }

        /// <summary>
        /// Recursively hooks focus handlers. Each call adds handlers with +=, so calling it twice
        /// on the same tree makes every handler run twice per event.
        /// </summary>
        protected void SetEnterEventHandler(Control ctrl)
        {
            if (ctrl is GridControl)
            {
                (ctrl as GridControl).GotFocus += new EventHandler(FormatControls_OnEnter);
                // Grids get GotFocus only: their children are not visited and no Enter handler is
                // added.
                return;
            }
            else if (ctrl is XtraTabControl)
            {
                (ctrl as XtraTabControl).SelectedPageChanged += new TabPageChangedEventHandler(xtraTabs_SelectedPageChanged);
                foreach (XtraTabPage page in (ctrl as XtraTabControl).TabPages)
                {
                    foreach (Control childCtrl in page.Controls)
                    {
                        SetEnterEventHandler(childCtrl);
                    }
                }
            }
            // Tab controls fall through to here after their pages' controls are wired, so they
            // also get their own children walked and an Enter handler.
            foreach (Control childCtrl in ctrl.Controls)
            {
                SetEnterEventHandler(childCtrl);
            }
            ctrl.Enter += new EventHandler(FormatControls_OnEnter);
        }
    }
}
