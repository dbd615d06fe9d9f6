namespace WizardAddin
{
    public partial class WizardRibbon
    {
    }
}
