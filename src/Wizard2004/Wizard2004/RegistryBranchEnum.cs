/*
 * Two registry branches numbered from 1, so zero matches no member.
 */
namespace Wizard2004
{
	public enum RegistryBranchEnum
	{
		Presentation = 1,
		Template = 2
	}
}
