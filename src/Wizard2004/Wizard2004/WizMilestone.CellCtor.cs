using System.Drawing;

namespace Wizard2004
{
    public partial class WizMilestone
    {
        /// <summary>
        /// A visible milestone at the given data-sheet cell: the default start marker in the
        /// field colour, a custom label with the placeholder text above it and a date label below.
        /// </summary>
        public WizMilestone(int rowIndex, int colIndex)
        {
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.visible = true;
            this.startMarkerStyle = new DataMarkerStyle();
            SetDefaultStartMarker();
            SetDefaultColor();
            this.customLabel = new CenteredWizLabel(LabelTypeEnum.Milestone_Label, this, DEFAULT_CUSTOM_STRING, WizColor.FieldColor, ContentAlignment.BottomCenter);
            this.startDateLabel = new CenteredWizLabel(LabelTypeEnum.Milestone_Date, this, string.Empty, WizColor.FieldColor, ContentAlignment.TopCenter);
        }
    }
}
