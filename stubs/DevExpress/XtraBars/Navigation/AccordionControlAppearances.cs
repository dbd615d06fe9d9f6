// Stand-in for DevExpress.XtraBars.Navigation.AccordionControlAppearances: the appearances of an accordion control.
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControlAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
    }
}
