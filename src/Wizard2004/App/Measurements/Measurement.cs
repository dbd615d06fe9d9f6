/*
 * Pairs an integer amount with a float scale; copies on assignment.
 */
namespace App.Measurements
{
	internal struct Measurement
	{
		internal int Amount;

		internal float Scale;
	}
}
