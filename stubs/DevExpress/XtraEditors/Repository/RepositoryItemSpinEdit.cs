// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit: the range, step and number kind of a spin editor.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;
        bool isFloatValue = true;

        public override string EditorTypeName { get { return "SpinEdit"; } }

        /// <summary>The lowest value; when MinValue and MaxValue are both 0 the value is not limited.</summary>
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }

        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }

        /// <summary>The step of one spin.</summary>
        public decimal Increment { get; set; } = 1m;

        /// <summary>False: the value is a whole number.</summary>
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }

        internal bool HasLimits { get { return minValue != 0m || maxValue != 0m; } }

        /// <summary>The value brought into the range (and to a whole number when not IsFloatValue).</summary>
        internal decimal Fit(decimal value)
        {
            if (!isFloatValue)
                value = decimal.Round(value);
            if (HasLimits) {
                if (value < minValue) value = minValue;
                if (value > maxValue) value = maxValue;
            }
            return value;
        }
    }
}
