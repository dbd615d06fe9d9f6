namespace Wizard2004
{
    public partial class WizTimeLineSelectedStyle
    {
        /// <summary>
        /// The shared style of a selection, starting from its first time line. The labels and
        /// styles Merge changes are copies, so merging leaves the selected time lines as they are.
        /// </summary>
        public WizTimeLineSelectedStyle(WizTimeLine first)
            : base(first)
        {
            StartDateLabel = (IWizLabel)first.StartDateLabel.Clone();
            EndDateLabel = (IWizLabel)first.EndDateLabel.Clone();
            DurationLabel = (IWizLabel)first.DurationLabel.Clone();
            CustomLabel = (IWizLabel)first.CustomLabel.Clone();
            StartMarkerStyle = new DataMarkerStyle(first.StartMarkerStyle);
            EndMarkerStyle = new DataMarkerStyle(first.EndMarkerStyle);
            TimeLineStyle = new DataLineStyle(first.TimeLineStyle);
            color = first.TimeLineStyle.Color;
        }
    }
}
