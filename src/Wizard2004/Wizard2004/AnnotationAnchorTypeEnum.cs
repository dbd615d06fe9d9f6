/*
 * anchorNone is 0; the rest follow implicitly, ending with ParentEdge at 6.
 */
namespace Wizard2004
{
	public enum AnnotationAnchorTypeEnum
	{
		anchorNone			= 0,
		anchorTop,
		anchorBottom,
		anchorRight,
		anchorLeft,
		anchorCenterEllipse,
		ParentEdge
	}
}
