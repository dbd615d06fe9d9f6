/*
 * Exposes a read-only StyleController instance from an implementer.
 */
namespace NewGantt
{
	public interface IStyleController
	{
		StyleController StyleController { get; }
	}
}
