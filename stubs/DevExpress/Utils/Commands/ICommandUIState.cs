// Stand-in for DevExpress.Utils.Commands.ICommandUIState: the state (enabled, checked ...) a command's user-interface element reports.
namespace DevExpress.Utils.Commands
{
    public interface ICommandUIState
    {
    }
}
