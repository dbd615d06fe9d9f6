namespace Wizard2004
{
	public partial class WizardFontNotFoundException
	{
		public WizardFontNotFoundException(string fontFamily)
		{
			this.fontFamily = fontFamily;
		}
	}
}
