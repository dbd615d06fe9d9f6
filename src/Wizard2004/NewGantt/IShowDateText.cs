using Wizard2004;

namespace NewGantt
{
	public interface IShowDateText
	{
		TextToShow TextToShow { get; set; }
		void UpdateText();
		IWizLabel WLabel { get; }
	}

	/// <summary>
	/// Next and Default are negative values, while None through Duration are zero or single bits.
	/// </summary>
	public enum TextToShow
	{
		Next    = -2,
		Default = -1,
		None   = 0,
		Date  = 0x01,  // for milestone
		Start = 0x02,  // for time line
		End   = 0x04,  // for time line
		StartEnd = 0x08, // for time line
		Duration = 0x10  // for time line
	}
}
