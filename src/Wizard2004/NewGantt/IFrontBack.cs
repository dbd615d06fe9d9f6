/*
 * Exposes one read-write flag, OnTheFront, on an implementing item.
 */
namespace NewGantt
{
	public interface IFrontBack
	{
		bool OnTheFront { get; set; }
	}
}
