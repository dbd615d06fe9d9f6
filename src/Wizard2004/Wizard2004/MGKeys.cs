using System;

namespace Wizard2004
{
	/// <summary> 
	/// Flags that represent the current state of the ALT, CTRL and SHIFT keys.
	/// </summary>
	public enum MGKeys {
		/// <summary>
		/// Bits sit above the low 16 bits, so they can be or-ed with a key code.
		/// </summary>
		Shift	= 0x010000,
		Control	= 0x020000,
		Alt		= 0x040000
	}
}
