/*
 * Lists the ways cells can be inserted: none, shifting cells right or down, or whole rows or
 * columns.
 */
namespace Wizard2004
{
	#region InsertOption
		internal enum InsertOption
		{
			None,
			ShiftCellsRight,
			ShiftCellsDown,
			EntireRow,
			EntireColumn
		}
	#endregion InsertOption
}
