/*
 * Adds a segment index, a segment key and a read-only series name to the bar combo values.
 */
namespace Wizard2004
{
    public interface IBarSegmentComboValues : IBarComboValues
    {
        int SegmentIndex { get; set; }
        string SegmentKey { get; set; }
        string SeriesName { get; }
    }
}
