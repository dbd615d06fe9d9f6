// Stand-in for DevExpress.XtraEditors.SpinEdit: a number editor (EditValue is a decimal) with spin buttons, range and step.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        public override string EditorTypeName { get { return "SpinEdit"; } }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        /// <summary>The number shown (0 while the value is null).</summary>
        public decimal Value
        {
            get { return EditValue == null ? 0m : (decimal)EditValue; }
            set { EditValue = value; }
        }

        /// <summary>Numbers are kept as decimal (whole when not IsFloatValue); null and empty text stay null.</summary>
        internal override object ConvertEditValue(object value)
        {
            if (value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0))
                return Properties.AllowNullInput == DevExpress.Utils.DefaultBoolean.False && EditValue != null ? EditValue : null;
            decimal d;
            if (value is string) {
                if (!decimal.TryParse((string)value, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                    return EditValue;
            }
            else
                d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return Properties.IsFloatValue ? d : decimal.Round(d);
        }

        internal override object ParseText(string text) { return text; }

        internal override string GetDisplayText(object value)
        {
            if (value == null)
                return Properties.NullText;
            string text = base.GetDisplayText(value);
            return text;
        }

        /// <summary>Shows the value again in its display format.</summary>
        protected void UpdateDisplayText() { RefreshDisplay(); }

        protected override void OnSpin(SpinEventArgs e)
        {
            base.OnSpin(e);
            if (e.Handled)
                return;
            decimal v = Properties.Fit(Value + (e.IsSpinUp ? Properties.Increment : -Properties.Increment));
            SetEditValue(v, true);
            RefreshDisplay();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            RefreshDisplay();
        }
    }
}
