using System.Collections;

namespace Wizard2004
{
	/// <summary>
	/// Lays out a chart's growth lines.
	/// </summary>
	public static class GrowthLinesController
	{
		/// <summary>
		/// Takes the selected line out of the growth lines (the caller inserts its edited copy)
		/// and offsets the others again, each against the ones before it, as InsertGrowthLine
		/// places a new line.
		/// </summary>
		public static void ArrangeGrowthLines(ArrayList growthLines, WizardGrowthLine selected)
		{
			growthLines.Remove(selected);
			ArrayList placed = new ArrayList();
			foreach (WizardGrowthLine line in growthLines)
			{
				line.CalculateForcedOffset(placed);
				placed.Add(line);
			}
		}
	}
}
