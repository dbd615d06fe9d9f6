using System;

namespace Wizard2004
{
	/// <summary>
	/// Keys and modifier keys the chart views pass to the policies; the values are those of
	/// System.Windows.Forms.Keys, so a Keys value casts to Key.
	/// </summary>
	[Flags]
	public enum Key
	{
		None = 0,
		Tab = 9,
		Left = 37,
		Up = 38,
		Right = 39,
		Down = 40,
		Shift = 0x10000,
		Ctrl = 0x20000,
		Alt = 0x40000
	}
}
