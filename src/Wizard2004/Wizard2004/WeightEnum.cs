/*
 * Defines three ordered weights, with Thin fixed at 0, Medium at 1 and Thick at 2.
 */
namespace Wizard2004
{
	public enum WeightEnum
	{
		Thin = 0,
		Medium,
		Thick
	}
}
