/*
 * Lets a chart report whether it supports automatic annotation.
 */
namespace Wizard2004
{
	public interface ISupportAutomaticAnnotation
	{
		bool SupportAutomaticAnnotation();
	}
}
