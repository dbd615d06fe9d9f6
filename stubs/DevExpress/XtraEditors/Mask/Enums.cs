// Stand-in for the DevExpress.XtraEditors.Mask enums read from designer resources.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple, Regular, RegEx, Numeric, DateTime, DateTimeAdvancingCaret, Custom }

    public enum AutoCompleteType { Default, None, Strong, Optimistic }
}
