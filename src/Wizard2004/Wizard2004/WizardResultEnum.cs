/*
 * Lists eleven result values, numbered 0 to 10 in declaration order, with Ok at 0.
 */
namespace Wizard2004
{
    public enum WizardResultEnum
    {
        Ok,
        Cancel,
        Error,
        NotReady,
        None,
        FormResultOK,
        OKEnum,
        Previous,
        corruptLocalCopy,
        releaseLock,
        Save
    }

}
