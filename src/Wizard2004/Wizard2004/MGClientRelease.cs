/*
 * Lists client release variants, Normal among them; the values run from 0 to 13 in declaration
 * order.
 */
namespace Wizard2004
{
	public enum MGClientRelease
	{
		Priravio,
		Cydafen,
		FensaVik,
		DorraVio,
		Mirarex,
		Ellelor,
		CydafenCapital,
		WelviRo,
		Advent,
		Evlavio,
		GARMETRA,
		CyviRo,
		Normal,
		ciPPTCentral
	}
}
