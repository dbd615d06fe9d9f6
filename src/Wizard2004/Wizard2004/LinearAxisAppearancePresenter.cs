using System;

//Wizard2004
//
//Presenter (or control) responsible for maintaining a consistent state for a particular view.
//This presenter maintains the consistent state for the LinearAxisAppearanceView.

namespace Wizard2004
{
	/// <summary>
	/// Presenter, or control, responsible for maintaining a consistent state for a particular user interface.
	/// </summary>
	public class LinearAxisAppearancePresenter : PresenterBase<ILinearAxisAppearanceView>
	{
		#region Declarations
		/// <summary>
		/// Called when an axis property changes.
		/// </summary>
		public event System.EventHandler<System.EventArgs> ValueChanged;
		/// <summary>
		/// Gets the axis associated with this presenter instance.
		/// </summary>
		public LinearAxis Axis { get; protected set; }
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
		public LinearAxisAppearancePresenter(ILinearAxisAppearanceView view)
			: base(view)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Presents the specified axis.
		/// </summary>
		public void Present(LinearAxis axis, IChartPolicy chartPolicy)
		{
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
			this.GetViewValues();
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Sets the view layout.
		/// </summary>
		protected override void SetViewLayout()
		{
			// The dashed zero line option is offered only on XY chart policies and never for a
			// LogAxis.
			this.View.HideDashedZeroLineVisible = this.ChartPolicy is IXYChartPolicy && !(this.Axis is LogAxis);
			// Gridlines are offered only when the axis allows them, and never on Marimekko or area
			// chart policies, even then.
			this.View.ShowGridlinesVisible = this.Axis.AreGridLinesAvailable() && !(this.ChartPolicy is MarimekkoChartPolicy || this.ChartPolicy is AreaChartPolicy);
			// Showing labels only at the outer tick marks is offered only for the Y and Y2
			// dimensions; SetViewValues sets this flag again with the same test.
			this.View.OuterTicLabelsOnlyVisible = (this.Axis.Dimension == DimensionEnum.Y || this.Axis.Dimension == DimensionEnum.Y2);
		}

		/// <summary>
		/// Sets the view values.
		/// </summary>
		protected override void SetViewValues()
		{
			bool bAllowOuterTicLabelOnly = (this.Axis.Dimension == DimensionEnum.Y || this.Axis.Dimension == DimensionEnum.Y2);
			this.View.HideAxis = !this.Axis.Visible;
			this.View.HideLabels = this.Axis.AreLabelsHidden;
			this.View.HideTickmarks = this.Axis.AreTickMarksHidden;
			this.View.HideTitle = this.Axis.IsAxisLabelHidden;
			this.View.HideLine = this.Axis.IsLineHidden;
			this.View.ShowGridlines = this.Axis.IsGridLinesVisible;
			// The axis stores zero line visibility, so the view's hide flag is its inverse, and
			// GetViewValues inverts it back.
			this.View.HideDashedZeroLine = !this.Axis.IsZeroLineVisible;
			this.View.FormatOuterTicLabelsOnly = this.ChartPolicy.FormatOuterTicLabelsOnly;
			this.View.OuterTicLabelsOnlyVisible = bAllowOuterTicLabelOnly;
			// Showing numbers as percent is switched off for a hundred percent axis; this writes
			// to the axis while the view is being filled.
			this.Axis.NumberFormat.EnableShowAsPercent = !this.Axis.IsHundredPercent;
		}
		#endregion

		#region View
		/// <summary>
		/// Gets the view values.
		/// </summary>
		protected void GetViewValues()
		{
			this.Axis.Visible = !this.View.HideAxis;
			this.Axis.AreLabelsHidden = this.View.HideLabels;
			this.Axis.AreTickMarksHidden = this.View.HideTickmarks;
			this.Axis.IsAxisLabelHidden = this.View.HideTitle;
			this.Axis.IsLineHidden = this.View.HideLine;
			this.Axis.IsGridLinesVisible = this.View.ShowGridlines;
			this.Axis.IsZeroLineVisible = !this.View.HideDashedZeroLine;
			// This setting is stored on the chart policy, not on the axis, so it applies beyond
			// this one axis.
			this.ChartPolicy.FormatOuterTicLabelsOnly = this.View.FormatOuterTicLabelsOnly;
		}
		#endregion
		#endregion
	}
}
