/*
 * Border codes counting from 0 to 8, not bit flags: for example, Top | Right gives 3, which is
 * Bottom.
 */
namespace Wizard2004
{
	public enum ResizeBorder
	{
		None = 0x00,
		Top = 0x01,
		Right = 0x02,
		Bottom = 0x03,
		Left = 0x04,
		BottomRight = 0x05,
		BottomLeft = 0x06,
		TopRight = 0x07,
		TopLeft = 0x08
	}
}
