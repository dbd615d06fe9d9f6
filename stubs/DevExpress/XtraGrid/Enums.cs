// Stand-in for the small DevExpress.XtraGrid enums (format condition kinds).
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal }
}
