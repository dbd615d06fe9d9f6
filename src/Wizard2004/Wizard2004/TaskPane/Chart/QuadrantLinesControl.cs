/*
 * Edits a chart's two quadrant lines, a vertical one placed on the X axis and a horizontal one on
 * the Y axis, each with a visibility check box and a spin editor for its position. SetControls
 * loads the editors from the chart policy and limits each spin range to its axis bounds.
 * SaveChanges writes the editor values back to the policy. Both return false when no policy is
 * present. Edits in any of the four editors go to the shared OnEditValueChanged handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Chart
{
	/// <summary>
	/// Summary description for QuadrantLinesControl.
	/// </summary>
	public partial class QuadrantLinesControl : BaseValueChangedControl
	{
		/// <summary>
		/// Null whenever fb does not implement IQuadrantLines, which makes SetControls and
		/// SaveChanges return false.
		/// </summary>
		private IQuadrantLines chartPolicy => fb as IQuadrantLines;

		#region ctor and dtor

		public QuadrantLinesControl()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			uxHorizVisible.EditValueChanged += OnEditValueChanged;
			uxHorizValue.EditValueChanged += OnEditValueChanged;
			uxVertVisible.EditValueChanged += OnEditValueChanged;
			uxVertValue.EditValueChanged += OnEditValueChanged;
		}

		#endregion

		protected override bool SetControls()
		{
			if (chartPolicy == null) {
				return false;
			}
			if (!chartPolicy.QuadrantLinesAvailable)
			{
				return false;
			}

			uxHorizValue.Properties.MinValue = (decimal)chartPolicy.YAxisMinValue;
			uxHorizValue.Properties.MaxValue = (decimal)chartPolicy.YAxisMaxValue;
			uxVertValue.Properties.MinValue = (decimal)chartPolicy.XAxisMinValue;
			uxVertValue.Properties.MaxValue = (decimal)chartPolicy.XAxisMaxValue;

			if (chartPolicy.VerticalLineVisible && chartPolicy.VerticalLineValue <= chartPolicy.XAxisMaxValue && chartPolicy.VerticalLineValue >= chartPolicy.XAxisMinValue)
			{
				uxVertValue.EditValue = Convert.ToDecimal(chartPolicy.VerticalLineValue);
			}
			else
			{
				// A hidden or out-of-range line is switched off on the policy itself, and its
				// editor is set to the axis midpoint; for example, an X axis from 0 to 10 gives 5.
				chartPolicy.VerticalLineVisible = false;
				uxVertValue.EditValue = uxVertValue.Properties.MinValue + (uxVertValue.Properties.MaxValue - uxVertValue.Properties.MinValue) / 2;
			}
			if (chartPolicy.HorizontalLineVisible && chartPolicy.HorizontalLineValue <= chartPolicy.YAxisMaxValue && chartPolicy.HorizontalLineValue >= chartPolicy.YAxisMinValue)
			{
				uxHorizValue.EditValue = Convert.ToDecimal(chartPolicy.HorizontalLineValue);
			}
			else
			{
				chartPolicy.HorizontalLineVisible = false;
				uxHorizValue.EditValue = uxHorizValue.Properties.MinValue + (uxHorizValue.Properties.MaxValue - uxHorizValue.Properties.MinValue) / 2;
			}

			uxHorizVisible.Checked = chartPolicy.HorizontalLineVisible;
			uxVertVisible.Checked = chartPolicy.VerticalLineVisible;
			return true;
		}

		protected override bool SaveChanges()
		{
			if (chartPolicy == null) {
				return false;
			}
			chartPolicy.HorizontalLineVisible = uxHorizVisible.Checked;
			// Rounding to 13 decimals matches the 13 optional digits of the display format.
			chartPolicy.HorizontalLineValue = (double)Math.Round((decimal)uxHorizValue.EditValue,13);
			chartPolicy.VerticalLineVisible = uxVertVisible.Checked;
			chartPolicy.VerticalLineValue = (double)Math.Round((decimal)uxVertValue.EditValue, 13);
			return true;
		}
	}
}
