namespace Wizard2004
{
    public partial class WizMilestoneSelectedStyle
    {
        /// <summary>
        /// The shared style of a selection, starting from its first milestone. The labels Merge
        /// changes are copies, so merging leaves the selected milestones as they are.
        /// </summary>
        public WizMilestoneSelectedStyle(WizMilestone first)
            : base(first)
        {
            StartDateLabel = (IWizLabel)first.StartDateLabel.Clone();
            CustomLabel = (IWizLabel)first.CustomLabel.Clone();
            color = first.StartMarkerStyle.Color;
        }
    }
}
