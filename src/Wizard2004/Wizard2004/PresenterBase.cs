/*
 * Presenter base that keeps a view in step with code-driven updates without feeding the view's own
 * change events back in. UpdateView sets loadingView around writing layout and values, so
 * ValueChanged events raised during that write are ignored. Layout is written only while
 * LayoutNeedsUpdate is set, and values are written on every update. Subclasses supply the three
 * abstract steps.
 */
namespace Wizard2004
{
    using System;

    public abstract class PresenterBase<V> : IViewController<V>
        where V : IPresentationViewBase
    {
        /// <summary>
        /// True while UpdateView is writing to the view. View_ValueChanged checks it to tell
        /// programmatic changes from user edits.
        /// </summary>
        protected bool loadingView;
        private bool layoutNeedsUpdate;
        #region Fields

        private readonly V view;

        #endregion

        #region Constructor

        /// <summary>
        /// Subscribes to ValueChanged on the passed view, so a null view throws here.
        /// </summary>
        protected PresenterBase(V view)
        {
            this.layoutNeedsUpdate = true;
            this.view = view;
            this.View.ValueChanged += this.View_ValueChanged;
        }

        #endregion

        #region Protected Methods

        protected abstract void OnViewValueChanged();

        protected abstract void SetViewLayout();

        protected abstract void SetViewValues();

        protected virtual bool LayoutNeedsUpdate { get => this.layoutNeedsUpdate; set => this.layoutNeedsUpdate = value; }

        #endregion

        #region Methods

        /// <summary>
        /// Re-entrant calls during an update do nothing. Exceptions from the subclass steps are
        /// swallowed, and the finally block still clears the flag and calls EndUpdate.
        /// </summary>
        public void UpdateView()
        {
            if (!this.loadingView)
            {
                try
                {
                    this.loadingView = true;
                    this.View.BeginUpdate();
                    this.SetViewLayoutAndValues();
                }
                catch
                {
                    return;
                }
                finally
                {
                    this.loadingView = false;
                    this.View.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Layout is written before values and then cleared, so later updates write values only
        /// until something sets LayoutNeedsUpdate again.
        /// </summary>
        protected virtual void SetViewLayoutAndValues()
        {
            if (this.LayoutNeedsUpdate)
            {
                this.SetViewLayout();
                this.LayoutNeedsUpdate = false;
            }
            this.SetViewValues();
        }

        #endregion

        #region Event Handlers

        private void View_ValueChanged(object sender, EventArgs e)
        {
            if (!this.loadingView)
            {
                this.OnViewValueChanged();
            }
        }

        public V View => this.view;
        #endregion
    }
}
