namespace NewGantt
{
	/// <summary>
	/// Hidden-string helper: it decodes nothing and returns the number it is given as text.
	/// </summary>
	internal static class Strings
	{
		public static string GetNCSFieldID(int id)
		{
			return id.ToString();
		}
	}
}
