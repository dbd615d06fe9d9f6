/*
 * Exposes its contents as a non-generic ICollection, so elements come back as object.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IWizardCollection
    {
        ICollection Data { get; }
    }
}
