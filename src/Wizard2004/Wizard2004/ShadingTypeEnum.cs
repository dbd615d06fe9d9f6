/*
 * Shading choices with None as zero; NONE is an alias of None, not a separate value.
 */
namespace Wizard2004
{
	public enum ShadingTypeEnum
	{
		None,
		AutomaticLevel1,
		AutomaticLevel2,
		Manual,
		Custom,
		CustomShadingPeriod,
		Columns,
		Rows,
		ColumnsRows,
		NONE = None
	}
}
