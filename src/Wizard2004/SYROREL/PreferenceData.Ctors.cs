namespace SYROREL
{
	public partial class PreferenceData
	{
		/// <summary>
		/// The stored settings, and the stored colours and draw orders unless onlySettings.
		/// </summary>
		public PreferenceData(bool onlySettings)
		{
			if (!onlySettings)
				LoadColorData();
			LoadSettings();
		}
	}
}
