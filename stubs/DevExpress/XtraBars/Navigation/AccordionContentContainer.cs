// Stand-in for DevExpress.XtraBars.Navigation.AccordionContentContainer: the panel an accordion element shows when expanded.
using DevExpress.Utils;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionContentContainer : Panel
    {
        public AccordionContentContainer() { Appearance.Changed += (s, e) => ApplyAppearance(); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
        }
    }
}
