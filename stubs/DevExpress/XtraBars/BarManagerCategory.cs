// Stand-in for DevExpress.XtraBars.BarManagerCategory: a designer category of bar items (items keep its Guid only).
namespace DevExpress.XtraBars
{
    public class BarManagerCategory
    {
    }
}
