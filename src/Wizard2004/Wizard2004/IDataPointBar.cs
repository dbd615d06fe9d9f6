/*
 * Combines the bar, label, table-cell, cloning, comparison and serialization contracts for one
 * data-point bar, along with its data-table bar entry.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
	public interface IDataPointBar : ISerializable, IBar, IBarLabel, ICloneable, IDataTableEntryParent, ICellData, IComparable
	{
		DataTableBar DataTableBarEntry { get; set; }
	}
}
