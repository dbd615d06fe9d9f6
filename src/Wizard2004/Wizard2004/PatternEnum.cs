/*
 * Serializable, with the single member One = 1, so the default value 0 names no member.
 */
using System;

namespace Wizard2004
{
	[Serializable]
	public enum PatternEnum
	{
		One = 1
	}
}
