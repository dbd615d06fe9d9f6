namespace Wizard2004
{
    public partial class WizardCurrencies
    {
        public WizardCurrencies()
        {
        }
    }
}
