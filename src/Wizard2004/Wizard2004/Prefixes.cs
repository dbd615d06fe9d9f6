namespace Wizard2004
{
	/// <summary>
	/// Prefixes put before serialization names.
	/// </summary>
	public static class Prefixes
	{
		public const string Serialization = "Serialization.";
	}
}
