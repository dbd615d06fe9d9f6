using DevExpress.XtraEditors;
using Wizard2004;

namespace SYROREL.Priravio5
{
    /// <summary>
    /// Picks a colour of a palette by name: ColorsList fills the list with the palette's colour names,
    /// ColorName is the chosen name, and the editor's back colour shows the chosen colour.
    /// </summary>
    public class ColorSelect : ComboBoxEdit
    {
        private WizColor[] colorsList;

        public WizColor[] ColorsList
        {
            get { return colorsList; }
            set
            {
                colorsList = value;
                Properties.Items.Clear();
                if (value != null)
                    foreach (WizColor color in value)
                        Properties.Items.Add(color.Name);
                ShowColor();
            }
        }

        public string ColorName
        {
            get { return EditValue as string; }
            set { EditValue = value; ShowColor(); }
        }

        protected override void OnEditValueChanged()
        {
            ShowColor();
            base.OnEditValueChanged();
        }

        private void ShowColor()
        {
            if (colorsList == null)
                return;
            foreach (WizColor color in colorsList)
            {
                if (color.Name == ColorName)
                {
                    Properties.Appearance.BackColor = color.Color;
                    return;
                }
            }
        }
    }
}
