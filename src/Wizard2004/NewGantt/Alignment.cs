/*
 * Puts vertical alignment in bits 0x1 to 0x4 and horizontal alignment in bits 0x8 to 0x20, so
 * VMASK and HMASK can split a combined value.
 */
namespace NewGantt
{
	public enum Alignment
	{ 
		None			= 0,
		Top				= 0x1, 
		Middle			= 0x2, 
		Bottom			= 0x4,
		VMASK			= 0x7,

		Left			= 0x8, 
		Center			= 0x10,
		Right			= 0x20,
		HMASK			= 0x38,

		/// <summary>
		/// Each combination ORs one vertical and one horizontal bit: TopLeft 0x9 = Top 0x1 | Left
		/// 0x8, and MiddleRight 0x22 &amp; VMASK gives Middle 0x2.
		/// </summary>
		TopLeft			= 0x9,
		TopCenter		= 0x11,
		TopRight		= 0x21,
		MiddleLeft		= 0x0a,
		MiddleCenter	= 0x12,
		MiddleRight		= 0x22,
		BottomLeft		= 0x0c,
		BottomCenter	= 0x14,
		BottomRight		= 0x24,

		HCenter			= Center,
		VCenter			= Middle
	}
}
