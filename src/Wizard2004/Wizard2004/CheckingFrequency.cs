/*
 * Never is 0 and so is the default; None is a separate value, 6.
 */
namespace Wizard2004
{
	public enum CheckingFrequency
	{
		Never = 0,
		Always,
		Hourly,
		Daily,
		Monthly,
		Weekly,
		None
	}
}
