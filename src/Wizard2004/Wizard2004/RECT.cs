/*
 * Holds four integer rectangle edges, left, top, right and bottom, as public fields.
 */
namespace Wizard2004
{
	public struct RECT
	{
		public int _Left; 
		public int _Top; 
		public int _Right; 
		public int _Bottom;
	}
}
