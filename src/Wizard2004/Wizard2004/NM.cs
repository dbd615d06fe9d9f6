/*
 * Two notification codes: NM_FIRST takes 0 implicitly, and NM_CUSTOMDRAW is set to -12.
 */
namespace Wizard2004
{
	public enum NM
	{
		NM_FIRST,
		NM_CUSTOMDRAW = -12
	}
}
