/*
 * Edits which regression-line statistics a chart shows (slope, intercept, R² and object count),
 * plus the number format used for them. SetControls fills the check boxes and the number-format
 * presenter from the policy, and SaveChanges writes the four check-box states back. Both return
 * false when no policy is present.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Chart
{
	public partial class RegressionLinesControl : BaseValueChangedControl
	{
		private IRegressionLines chartPolicy => fb as IRegressionLines;

		#region ctor and dtor

		/// <summary>
		/// Initiates a new instance of <see cref="RegressionLinesControl"/> control.
		/// </summary>
		public RegressionLinesControl()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			uxShowRLSlope.EditValueChanged += OnEditValueChanged;
			uxShowRLIntercept.EditValueChanged += OnEditValueChanged;
			uxShowRLR2.EditValueChanged += OnEditValueChanged;
			uxShowRLNumOfObjects.EditValueChanged += OnEditValueChanged;

			// The presenter drives the format editor inside uxNumberFormatInBox, and its
			// ValueChanged is forwarded to the base OnValueChanged.
			nfPresenter = new NumberFormatPresenter(uxNumberFormatInBox.uxNumberFormat);
			nfPresenter.ValueChanged += (sender, e) => OnValueChanged();
		}

		#endregion

		protected override bool SetControls()
		{
			if (chartPolicy == null) {
				return false;
			}

			// New currency and unit sources are created on every SetControls call, before the
			// stored format is presented.
			nfPresenter.InitializeCurrencyAndUnits(
				new CurrencySource(),
				new UnitSource());
			nfPresenter.Present(chartPolicy.RegressionNumberFormat, true);
			uxShowRLSlope.Checked = chartPolicy.IncludeSlope;
			uxShowRLIntercept.Checked = chartPolicy.IncludeIntercept;
			uxShowRLR2.Checked = chartPolicy.IncludeR2;
			uxShowRLNumOfObjects.Checked = chartPolicy.IncludeObjectCount;
			return true;
		}

		protected override bool SaveChanges()
		{
			if (chartPolicy == null) {
				return false;
			}
			chartPolicy.IncludeSlope = uxShowRLSlope.Checked;
			chartPolicy.IncludeIntercept = uxShowRLIntercept.Checked;
			chartPolicy.IncludeR2 = uxShowRLR2.Checked;
			chartPolicy.IncludeObjectCount = uxShowRLNumOfObjects.Checked;
			return true;
		}
	}
}
