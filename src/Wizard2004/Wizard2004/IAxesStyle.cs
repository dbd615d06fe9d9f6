/*
 * Holds a default axis line style and an optional line width, plus a call that refreshes axes from
 * those defaults.
 */
namespace Wizard2004
{
    public interface IAxesStyle
    {
        WizLineStyle DefaultAxisLineStyle { get; set; }
        float? AxisLineWidth { get; set; }
        void UpdateAxesDefaultStyle(bool resetDefaults = true);
    }
}
