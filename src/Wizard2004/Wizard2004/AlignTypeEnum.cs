/*
 * Explicit values 0 to 7 keep stored numbers fixed even if the members are reordered.
 */
namespace Wizard2004
{
	public enum AlignTypeEnum
	{
		Left				= 0,
		Right				= 1,
		Centers			= 2,
		Bottom			= 3,
		Middles			= 4,
		Top				= 5,	
		HorizontalSP	= 6,
		VerticalSP		= 7
	}
}
