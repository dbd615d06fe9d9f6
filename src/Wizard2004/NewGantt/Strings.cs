namespace NewGantt
{
	/// <summary>
	/// Hidden-string helper: it decodes nothing and returns a placeholder, "h" and the number it is given.
	/// </summary>
	internal static class Strings
	{
		public static string GetNCSFieldID(int id)
		{
			return "h" + id.ToString();
		}
	}
}
