/*
 * Lists the ways cells can be deleted: none, shifting cells left or up, or whole rows or columns.
 */
namespace Wizard2004
{
	#region DeleteOption
		internal enum DeleteOption
		{
			None,
			ShiftCellsLeft,
			ShiftCellsUp,
			EntireRow,
			EntireColumn
		}
	#endregion DeleteOption
}
