namespace Wizard2004
{
	/// <summary>
	/// Whether the engine runs under an automated test; a normal run is not.
	/// </summary>
	public static class TestModes
	{
		public static bool IsInTestMode { get; set; }
	}
}
