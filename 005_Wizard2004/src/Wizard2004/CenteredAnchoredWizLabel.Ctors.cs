namespace Wizard2004
{
    public partial class CenteredAnchoredWizLabel
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public CenteredAnchoredWizLabel(CenteredAnchoredWizLabel other)
        {
            FieldCopy.CopyAll(this, other, typeof(CenteredAnchoredWizLabel));
        }
    }
}
