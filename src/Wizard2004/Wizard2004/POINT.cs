/*
 * Holds a pair of integer x and y coordinates as public fields.
 */
namespace Wizard2004
{
	public struct POINT
	{
		public int x;
		public int y;
	}
}
