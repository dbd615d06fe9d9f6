/*
 * Lets an implementer expose its Appearance through one read-only property.
 */
namespace NewGantt
{
	public interface IAppearance
	{
		Appearance Appearance { get; }
	}
}
