namespace Wizard2004
{
	public partial class LegendFitter
	{
		/// <summary>
		/// The item index in the given cell of the frame; -1 outside the frame.
		/// </summary>
		private static int GetFrameCell(int[,] frameCells, int row, int column)
		{
			if (frameCells == null || row < 0 || column < 0
				|| row >= frameCells.GetLength(0) || column >= frameCells.GetLength(1))
				return -1;
			return frameCells[row, column];
		}
	}
}
