/*
 * Extends IComboValues with a settable bar column index and a read-only bar name.
 */
namespace Wizard2004
{
    public interface IBarComboValues : IComboValues
    {
        int BarColumnIndex { get; set; }
        string BarName { get; }
    }
}
