using System;

//Wizard2004
//
//Presenter (or control) responsible for maintaining a consistent state for a particular view.
//This presenter maintains the consistent state for the CategoricalAxisAppearanceView.

namespace Wizard2004
{
	/// <summary>
	/// Presenter, or control, responsible for maintaining a consistent state for a particular user interface.
	/// </summary>
	public class CategoricalAxisAppearancePresenter : PresenterBase<ICategoricalAxisAppearanceView>
	{
		#region Declarations
		/// <summary>
		/// Called when an axis property changes.
		/// </summary>
		public event System.EventHandler<System.EventArgs> ValueChanged;
		/// <summary>
		/// Gets the axis associated with this presenter instance.
		/// </summary>
		public CategoricalAxis Axis { get; protected set; }
		/// <summary>
		/// Gets the current chart policy.
		/// </summary>
		public IChartPolicy ChartPolicy { get; protected set; }
		#endregion

		#region Construction
		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="view">The view that the presenter will control.</param>
		public CategoricalAxisAppearancePresenter(ICategoricalAxisAppearanceView view)
			: base(view)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Presents the specified axis.
		/// </summary>
		public void Present(CategoricalAxis axis, IChartPolicy chartPolicy)
		{
			// Axis and ChartPolicy must be set before UpdateView, because the view is filled from
			// them; Present has to run before any view change is handled.
			this.Axis = axis;
			this.ChartPolicy = chartPolicy;
			this.UpdateView();
		}
		#region Display
		/// <summary>
		/// Called when a view value changes.
		/// </summary>
		protected override void OnViewValueChanged()
		{
			// The axis is updated before listeners are told, so a ValueChanged handler already
			// sees the new settings.
			this.GetViewValues();
			if (null != this.ValueChanged)
			{
				this.ValueChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Sets the view layout.
		/// </summary>
		protected override void SetViewLayout()
		{
            //No layout logic currently for this presenter.
		}

		/// <summary>
		/// Sets the view values.
		/// </summary>
		protected override void SetViewValues()
		{
			// The view speaks of hiding while the axis keeps Visible, so the flag is inverted here
			// and inverted back when read.
			this.View.HideAxis = !this.Axis.Visible;
			this.View.HideAxisTitle = this.Axis.IsAxisLabelHidden;
			this.View.HideAxisLine = this.Axis.IsLineHidden;
		}
		#endregion

		#region View
		/// <summary>
		/// Gets the view values.
		/// </summary>
		protected void GetViewValues()
		{
			// This mirrors SetViewValues field for field; a setting added to one method has to be
			// added to the other, or it will not survive a round trip.
			this.Axis.Visible = !this.View.HideAxis;
			this.Axis.IsAxisLabelHidden = this.View.HideAxisTitle;
			this.Axis.IsLineHidden = this.View.HideAxisLine;
		}
		#endregion
		#endregion
	}
}
