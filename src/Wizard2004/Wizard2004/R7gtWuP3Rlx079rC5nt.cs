namespace Wizard2004
{
	/// <summary>
	/// The start-up call that prepares the code's hidden strings. They stay hidden, so there is
	/// nothing to prepare.
	/// </summary>
	internal static class R7gtWuP3Rlx079rC5nt
	{
		internal static class flYGP8PZs9WGfn1WaP3
		{
			internal static void IxcvdBXzsxxru()
			{
			}
		}
	}
}
