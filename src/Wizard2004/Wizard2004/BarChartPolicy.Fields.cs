namespace Wizard2004
{
	public abstract partial class BarChartPolicy
	{
		private float segmentBorderWidth;
		private bool drawSegmentBorders;
		private bool inLinkSegmentMode;

		/// <summary>
		/// Names of the serialized version and bar sort order of the bar charts.
		/// </summary>
		protected const string VersionLBL = "Version";
		protected const string BarSortOrderLBL = "BarSortOrder";

		/// <summary>
		/// Row of the cell of a chart object in the data sheet.
		/// </summary>
		protected int AdjustRowIndex(ICellData cell)
		{
			return cell.RowIndex;
		}

		/// <summary>
		/// Puts the line series of the row last in the display order, so it is drawn over the bars.
		/// </summary>
		protected void UpdateOverlayLine(int rowIndex)
		{
			object line = series[rowIndex];
			if (line != null && seriesDisplayOrder.Contains(line))
			{
				seriesDisplayOrder.Remove(line);
				seriesDisplayOrder.Add(line);
			}
		}
	}
}
