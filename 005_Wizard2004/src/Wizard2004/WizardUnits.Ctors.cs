namespace Wizard2004
{
    public partial class WizardUnits
    {
        public WizardUnits()
        {
        }
    }
}
