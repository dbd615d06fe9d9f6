/*
 * View with three settable flags for hiding the categorical axis, its line and its title.
 */
namespace Wizard2004
{
    public interface ICategoricalAxisAppearanceView : IPresentationViewBase
    {
        bool HideAxis { get; set; }
        bool HideAxisLine { get; set; }
        bool HideAxisTitle { get; set; }
    }
}
