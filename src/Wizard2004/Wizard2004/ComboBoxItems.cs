namespace Wizard2004
{
	/// <summary>
	/// Items of the bar and segment combo boxes of the adornment-line dialogs.
	/// </summary>
	public static class ComboBoxItems
	{
		/// <summary>
		/// A segment of a bar, with the bar's column index and the segment's index among the bar's
		/// visible and "other" segments. Shown as "bar name - series name".
		/// </summary>
		public struct BarSegmentItem
		{
			public ClusterBarSegment Segment;
			public int ColumnIndex;
			public int SegmentIndex;

			public bool Equals(BarSegmentItem other)
			{
				return Segment == other.Segment && ColumnIndex == other.ColumnIndex && SegmentIndex == other.SegmentIndex;
			}

			public override bool Equals(object obj)
			{
				return obj is BarSegmentItem && Equals((BarSegmentItem)obj);
			}

			public override int GetHashCode()
			{
				return ColumnIndex * 397 ^ SegmentIndex;
			}

			public override string ToString()
			{
				Segment segment = Segment;
				return segment == null ? string.Empty : segment.Bar.Name + " - " + ((ISeries)segment.Series).Name;
			}
		}
	}
}
