/*
 * Marks or unmarks the bar at a cascade index as a total bar.
 */
namespace Wizard2004
{
    public interface ICascadeBars
    {
        void SetIsTotalBar(int cascadeBarIndex, bool isTotal);
    }
}
