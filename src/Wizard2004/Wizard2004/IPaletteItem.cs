/*
 * Declares a sortable, cloneable palette entry with a settable index and a fixed name.
 */
using System;

namespace Wizard2004
{
	public interface IPaletteItem : IComparable, ICloneable
	{
		int DisplayOrderUI { get; }
		int Index { get; set; }
		string Name { get; }
	}
}
