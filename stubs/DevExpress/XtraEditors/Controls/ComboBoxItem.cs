// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItem: a list item carrying a value.
namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItem
    {
        public ComboBoxItem() { }

        public ComboBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }
}
