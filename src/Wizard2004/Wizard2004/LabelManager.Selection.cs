using System.Collections;

namespace Wizard2004
{
    public abstract partial class LabelManager
    {
        /// <summary>
        /// The colour common to the selected labels; null when they differ.
        /// </summary>
        private static WizColor selectedLabelsColor;

        /// <summary>
        /// The selected labels that the user placed by hand.
        /// </summary>
        public static ArrayList SelectedManualLabels
        {
            get
            {
                ArrayList manual = new ArrayList();
                foreach (IWizLabel label in selectedLabels)
                {
                    if (label.IsManualLabel)
                        manual.Add(label);
                }
                return manual;
            }
        }

        /// <summary>
        /// Adds the label to the selection, or takes it out.
        /// </summary>
        public static void SelectLabel(IWizLabel label, bool select)
        {
            if (label == null)
                return;
            label.Selected = select;
            if (!select)
                selectedLabels.Remove(label);
            else if (!selectedLabels.Contains(label))
                selectedLabels.Add(label);
        }

        /// <summary>
        /// Selects the label of a text block and puts it in (or out of) in-place editing.
        /// </summary>
        public static void SelectTextBlockInEditMode(object block, bool editMode)
        {
            IWizLabel label = block as IWizLabel;
            if (label == null)
                return;
            SelectLabel(label, true);
            WizLabel wizLabel = label as WizLabel;
            if (wizLabel != null)
                wizLabel.EditMode = editMode;
        }
    }
}
