namespace Wizard2004
{
	public partial class MarkerStyle
	{
		/// <summary>
		/// The marker type used where none is chosen.
		/// </summary>
		public const MarkerStyleEnum SquareMarker = MarkerStyleEnum.SolidSquare;
	}
}
