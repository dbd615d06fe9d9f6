/*
 * Redeclares only ToString, which every object already inherits, so a class meets this contract
 * just by listing the interface.
 */
namespace Wizard2004
{
    public interface IComboValues
    {
        string ToString();
    }
}
