/*
 * Exposes one read-write integer, HeightExtension, on an implementer.
 */
namespace NewGantt
{
	public interface IVerticalResizable
	{
		int HeightExtension { get; set;}
	}
}
