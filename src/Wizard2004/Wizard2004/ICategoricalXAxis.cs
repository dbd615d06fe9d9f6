/*
 * Joins bar and axis formatting with a settable CategoricalAxis for the X axis.
 */
namespace Wizard2004
{
    public interface ICategoricalXAxis : IFormatBars, IFormatAxes
    {
        CategoricalAxis XAxis { get; set; }
    }
}
