// Stand-in for DevExpress.Utils.Menu.IDXMenuManager: an object (a bar manager or ribbon) that shows an editor's menus.
namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager
    {
    }
}
