/*
 * Connects a presentation model to a view in both directions. Data moves from the model to the
 * view with GetFrom, in a layout pass and a values pass. When the view changes, its values are
 * copied back into the model, UpdateModel is called with this controller as sender, and the view
 * is refreshed. ModelUpdated events from other senders refresh this view, and its own are skipped
 * to avoid a loop.
 */
namespace Wizard2004
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    public abstract class ViewControllerBase<P, V> : PresenterBase<V>, IPresentationViewController<P, V> where P : class, IPresentationModel where V : IPresentationViewBase
    {
        #region Constructor

        public ViewControllerBase(P presentation, V view)
            : base(view)
        {
            this.presentation = presentation;
            // Runs after the base constructor, so it writes to the model's LayoutNeedsUpdate
            // rather than to the base field.
            this.LayoutNeedsUpdate = true;
            this.Presentation.ModelUpdated += this.Presentation_ModelUpdated;
        }

        #endregion

        #region Fields

        private readonly P presentation;

        #endregion

        #region Properties
        /// <summary>
        /// The flag lives on the model, so every controller sharing that model sees the same layout
        /// state.
        /// </summary>
        protected override bool LayoutNeedsUpdate { get => this.Presentation.LayoutNeedsUpdate; set => this.Presentation.LayoutNeedsUpdate = value; }
        public P Presentation => this.presentation;

        /// <summary>
        /// Null while the view is being written, so code using it can skip model changes caused by
        /// that write.
        /// </summary>
        protected P targetPresentation => this.loadingView ? default(P) : this.Presentation;

        #endregion

        #region Methods

        /// <summary>
        /// Copies view values into the model, notifies through UpdateModel, then rewrites the view.
        /// Any exception is swallowed and ends the sequence early.
        /// </summary>
        protected override void OnViewValueChanged()
        {
            try
            {
                this.GetViewValues();

                this.Presentation.UpdateModel(this);
                this.UpdateView();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Copies view values into the model without calling UpdateModel or refreshing the view.
        /// </summary>
        public void UpdatePresentation()
        {
            try
            {

                this.GetViewValues();
            }
            catch
            {
                return;
            }
        }

        #endregion

        #region Protected Methods

        protected override void SetViewLayout()
        {
            this.View.GetFrom(this.Presentation, true);
        }

        protected override void SetViewValues()
        {
            this.View.GetFrom(this.Presentation, false);
        }

        protected virtual void GetViewValues()
        {
            this.Presentation.GetFrom(this.View);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Skips notifications this controller raised itself, since OnViewValueChanged already
        /// refreshes its view.
        /// </summary>
        private void Presentation_ModelUpdated(object sender, EventArgs e)
        {
            if (sender != this)
                this.UpdateView();
        }

        #endregion
    }
}
