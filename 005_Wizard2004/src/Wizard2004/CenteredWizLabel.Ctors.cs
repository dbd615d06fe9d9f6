namespace Wizard2004
{
    public partial class CenteredWizLabel
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public CenteredWizLabel(CenteredWizLabel other)
        {
            FieldCopy.CopyAll(this, other, typeof(CenteredWizLabel));
        }
    }
}
