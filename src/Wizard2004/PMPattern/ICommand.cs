/*
 * Declares one read-only Command property typed as object, so callers must cast it.
 */
namespace PMPattern {
    public interface ICommand {
        object Command { get; }
    }
}
