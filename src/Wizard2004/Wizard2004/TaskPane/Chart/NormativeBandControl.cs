/*
 * Edits a normative band's automatic flag, slope, intercept and width on the object in fb, when
 * that object implements INormativeBand. SetControls copies the object's values into the editors,
 * and SaveChanges writes the editor values back.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Wizard2004.TaskPane.Chart
{
    public partial class NormativeBandControl : BaseValueChangedControl
    {

        public NormativeBandControl()
        {
            InitializeComponent();

            uxComputed.EditValueChanged += OnEditValueChanged;
            uxSlope.EditValueChanged += ux_EditValueChanged;
            uxIntercept.EditValueChanged += ux_EditValueChanged;
            uxBandWidth.EditValueChanged += ux_EditValueChanged;
        }

        /// <summary>
        /// Any manual change to slope, intercept or width turns the automatic option off before the
        /// change is reported.
        /// </summary>
        private void ux_EditValueChanged(object sender, EventArgs e)
        {
            uxComputed.EditValue = false;                      
            this.OnEditValueChanged(sender, e);
        }

        /// <summary>
        /// Null when fb is not an INormativeBand; SetControls and SaveChanges then return false
        /// without touching the editors or the object.
        /// </summary>
        private INormativeBand chartPolicy
        {
            get
            {
                return this.fb as INormativeBand;
            }
        }

        protected override bool SetControls()
        {
            if (chartPolicy == null)
                return false;

            uxComputed.EditValue = chartPolicy.IsNormativeBandAutomatic;
            // Slope, intercept and width each pass through Conv.Round with 2 before reaching the
            // editors.
            uxSlope.EditValue = Conv.Round(chartPolicy.NormativeBandSlope,2);
            uxIntercept.EditValue = Conv.Round(chartPolicy.NormativeBandIntercept,2);
            uxBandWidth.EditValue = Conv.Round(chartPolicy.NormativeBandWidth,2);
            return true;
        }

        protected override bool SaveChanges()
        {
            if (chartPolicy == null)
                return false;

            // The casts expect the radio group to hold a bool and the spin editors to hold
            // decimals.
            chartPolicy.IsNormativeBandAutomatic = (bool)uxComputed.EditValue;
            chartPolicy.NormativeBandSlope = (double)(decimal)uxSlope.EditValue;
            chartPolicy.NormativeBandIntercept = (double)(decimal)uxIntercept.EditValue;
            chartPolicy.NormativeBandWidth = (double)(decimal)uxBandWidth.EditValue;

            return true;
        }
    }
}
