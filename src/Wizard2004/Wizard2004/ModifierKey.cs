/*
 * Modifier keys as decimal values equal to the bits 0x20000 for Control, 0x40000 for Alt and
 * 0x10000 for Shift.
 */
namespace Wizard2004
{
	public enum ModifierKey
	{
		Control = 131072,
		Alt = 262144,
		Shift = 65536
	}
}
