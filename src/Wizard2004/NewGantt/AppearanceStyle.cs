/*
 * Has two distinct values, Default 0 and Alternative 1; every other name is an alias of one of
 * them.
 */
namespace NewGantt
{
	public enum AppearanceStyle 
	{ 
		Default, 
		Alternative,
		Normal = Default,
		Shading = Default,
		Round = Alternative,
		Bar = Alternative,
		Alt = Alternative
	}
}
