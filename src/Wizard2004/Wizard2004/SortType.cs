/*
 * Sort target of rows or columns, with rows as zero.
 */
namespace Wizard2004
{
	public enum SortType
	{
		SortRows,
		SortColumns
	}
}
