namespace Wizard2004
{
	public partial interface ILabelManager
	{
		bool EnableSmartPlaceAll();
		bool EnableAnnotateAll();
		bool EnablePlaceAllManual();
	}
}
