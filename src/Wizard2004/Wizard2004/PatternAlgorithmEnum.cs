/*
 * Pattern algorithm choices, with NoPattern as zero and the default value.
 */
namespace Wizard2004
{
	public enum PatternAlgorithmEnum
	{
		NoPattern,
		Old,
		New,
		ModeNone,
		ModePattern
	}
}
