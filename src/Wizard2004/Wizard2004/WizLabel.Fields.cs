namespace Wizard2004
{
    public abstract partial class WizLabel
    {
        /// <summary>
        /// DoNotDrawTextChangedMarks.
        /// </summary>
        private bool doNotDrawTextChangedMarks;
    }
}
