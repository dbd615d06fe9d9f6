/*
 * Extends IBarSegment with a read-only total label and a settable horizontal flag.
 */
namespace Wizard2004
{
    public interface IClusterBarSegment : IBarSegment
    {
        IWizLabel TotalLabel { get; }
        bool Horizontal { get; set; }
    }
}
