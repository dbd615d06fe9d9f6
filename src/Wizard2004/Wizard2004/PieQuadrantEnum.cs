/*
 * Pie quadrants in clockwise order starting from Northeast, which is zero.
 */
namespace Wizard2004
{
	public enum PieQuadrantEnum
	{
		Northeast,
		Southeast,
		Southwest,
		Northwest
	}
}
