/*
 * Describes an item that owns a data-table entry, with its segment list, header text, table format
 * and object key.
 */
using System.Collections;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface IDataTableEntryParent : ICellData
	{
		SortedList DTSegmentList { get; }
		string GetDTHeaderText();
		DataTableFormatEnum DataTableFormat { get; set; }
		DataTableEntry DataTableEntry { get; }
		string ObjectKey { get; }
	}
}
