namespace Wizard2004
{
	/// <summary>
	/// Where a line break is to be put in a display string, and the width of the line it ends.
	/// </summary>
	public class InsertNewLineInfo
	{
		public int CharPosInDisplayString;
		public float NewLineExtent;
	}
}
