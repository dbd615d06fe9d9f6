/*
 * Four shift directions, with Up as zero and the default.
 */
namespace Wizard2004
{
	public enum ShiftDirectionEnum
	{
		Up,
		Down,
		Left,
		Right
	}
}
