/*
 * Lays out the labels of a data table, either as vertical columns or as horizontal rows. The
 * public methods get table entries from an IDataTable and pass them to private helpers. Some
 * helpers give groups of labels a shared right edge, taken from the biggest label in the group.
 * Others place entries one after another across the table rectangle and align each label inside
 * its entry's slot. Every label is moved in place through Recalculate, and most are then refitted
 * with FitInRange.
 */
using System;

using System.Drawing;

using System.Collections;

namespace Wizard2004
{
	/// <summary>
	/// Helper methods for laying out the labels of a data table.
	/// </summary>
	public class DataTableUtility
	{
		#region Construction

		/// <summary>
		/// The constructor is private, so the class cannot be created; all members are static.
		/// </summary>
		private DataTableUtility() { }

		#endregion

		#region Private Helper Methods

		private static void ReformatLabelsInEqualSize(ArrayList labels)
		{
			// Find biggest label
			IWizLabel biggestLabel = WizLabel.GetBiggestLabel(labels, false);

			if (biggestLabel == null)
				return;

			// Resize all of the labels to that
			foreach (IWizLabel label in labels)
			{
				RectangleF labelRect = label.LabelRect;
				// The new X is the biggest label's Right minus this label's width, so right edges
				// line up; for example, Right 120 and width 30 give X 90.
				labelRect.Location = new PointF(biggestLabel.LabelRect.Right - label.LabelRect.Width,
					labelRect.Location.Y);

				label.Recalculate(labelRect);

				// A NaN font size is passed as 0; any other size is rounded to an int by
				// Convert.ToInt32.
				label.FitInRange((float.IsNaN(label.FontSize) ? 0 : Convert.ToInt32(label.FontSize)));
			}
		}

		private static void ReformatDataValeLabelsInEqualSize(ArrayList tableEntries, ArrayList bars, OrientationEnum orientation)
		{
			// With one entry or none, there is nothing to line up across entries.
			if (tableEntries.Count <= 1)
				return;

			// I get all of the data value labels; I'm going to loop through
			// the bars (to get the same order as the bars), then I will
			// loop through the table entries (the order doesn't matter.)
			foreach (IBar bar in bars)
			{
				ArrayList labels = new ArrayList();

				foreach (DataTableEntry tableEntry in tableEntries)
				{
					// The parent's ObjectKey gives the row, and the bar's ColumnIndex gives the
					// column of the label to look up.
					int rowIndex = Convert.ToInt32(tableEntry.Parent.ObjectKey);
					IWizLabel label = (IWizLabel)tableEntry.GetDataValueEntryLabel(rowIndex, bar.ColumnIndex);

					if (label != null)
						labels.Add(label);
				}

				// Each bar's labels are equalized as their own group, so one column lines up
				// across all entries.
				ReformatLabelsInEqualSize(labels);
			}
		}

		private static void ReformatTableEntryValueLabels(ArrayList tableEntries, OrientationEnum orientation)
		{
			foreach (DataTableEntry tableEntry in tableEntries)
			{
				// Here the group is every value label within one entry.
				ArrayList labels = new ArrayList((ICollection)tableEntry.GetDataValueEntryLabels());
				ReformatLabelsInEqualSize(labels);
			}
		}

		private static void ReformatDataValueLabels(ArrayList tableEntries, RectangleF tableRect)
		{
			if (tableEntries.Count < 2)
				return;

			// Entries are stacked downward from the table top; each gets the full table width and
			// its own height.
			float baseEntryTop = tableRect.Top;

			foreach (DataTableEntry tableEntry in tableEntries)
			{
				RectangleF tableEntryRect = new RectangleF(tableRect.Left, baseEntryTop, tableRect.Width, tableEntry.Height);

				foreach (IWizLabel label in tableEntry.GetAllLabels())
				{
					PointF referencePoint = ObjectSelectionGraphics.CalculatePoint(tableEntryRect, RectPointEnum.CenterLeft);
					// The reference point takes its Y from the middle of the entry's slot and its
					// X from the label's current X.
					referencePoint.X = label.LabelRect.X;

					RectangleF alignedRect = WizDrawingUtilities.AlignRect(label.LabelRect, referencePoint,
						RectPointEnum.CenterRight, tableEntryRect);

					// A manual label is moved only when the aligned rectangle is non-empty.
					if (!label.IsManualLabel || !alignedRect.IsEmpty)
						label.Recalculate(alignedRect);

					// Font fitting is skipped for manual labels and for labels that cannot be
					// selected.
					if (label.IsSelectable && !label.IsManualLabel)
						label.FitInRange((float.IsNaN(label.FontSize) ? 0 : Convert.ToInt32(label.FontSize)));
				}

				baseEntryTop += tableEntryRect.Height;
			}
		}

		/// <summary>
		/// The free space is the table size minus the summed size of entries marked Fit, split
		/// evenly only when more than two entries fit, with a floor of 100. For example, width 1000
		/// and three fit entries of 200 each give 400 / 3 ≈ 133.3.
		/// </summary>
		private static float GetAvailableEntrySpace(ArrayList tableEntries, OrientationEnum orientation, RectangleF tableRect)
		{
			float freeSpace = 0f;
			int fittableTableEntries = 0;

			foreach (DataTableEntry tableEntry in tableEntries)
			{
				if (tableEntry.Fit)
				{
					++fittableTableEntries;

					if (orientation == OrientationEnum.Horizontal)
						freeSpace += tableEntry.Height;
					else
						freeSpace += tableEntry.Width;
				}
			}

			if (orientation == OrientationEnum.Horizontal)
				freeSpace = tableRect.Height - freeSpace;
			else
				freeSpace = tableRect.Width - freeSpace;

			if (fittableTableEntries > 2)
				freeSpace /= fittableTableEntries;

			return Math.Max(100f, freeSpace);
		}

		private static void ReformatTableEntryTableLabels(ArrayList tableEntries, RectangleF tableRect)
		{
			// This value is the gap placed between neighbouring entries.
			float vertMargin = GetAvailableEntrySpace(tableEntries, OrientationEnum.Vertical, tableRect);
			float baseEntryLeft = tableRect.Left;

			if (tableEntries.Count < 2)
				return;

			foreach (DataTableEntry tableEntry in tableEntries)
			{
				// Each entry gets the full table height and its own width.
				RectangleF tableEntryRect = new RectangleF(baseEntryLeft, tableRect.Top, tableEntry.Width, tableRect.Height);

				foreach (IWizLabel label in tableEntry.GetAllLabels())
				{
					PointF referencePoint = ObjectSelectionGraphics.CalculatePoint(tableEntryRect, RectPointEnum.TopCenter);
					referencePoint.Y = label.LabelRect.Y;

					label.Recalculate(WizDrawingUtilities.AlignRect(label.LabelRect, referencePoint,
						RectPointEnum.BottomCenter, tableEntryRect));

					if (label.IsSelectable && !label.IsManualLabel)
						label.FitInRange((float.IsNaN(label.FontSize) ? 0 : Convert.ToInt32(label.FontSize)));
				}

				// The next entry starts after this entry's width plus the gap.
				baseEntryLeft = baseEntryLeft + tableEntryRect.Width + vertMargin;
			}
		}
		#endregion

		#region Public Helper Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ReformatVerticalDataTable(IDataTable dataTable, RectangleF tableRect)
		{
			ArrayList tableEntries = dataTable.GetTableEntriesBars();

			RectangleF segmentRect;
			SortedList positions = dataTable.GetSegmentLocationsForDataColumn(out segmentRect);

			// Value labels are moved to the segment positions first, so the steps after this work
			// on the updated positions.
			foreach (DataTableEntry tableEntry in tableEntries)
				tableEntry.RepositionValueLabels(positions, segmentRect);

			// A fixed-width table keeps its spacing, but its value labels are still equalized.
			if (!dataTable.FixedWidthDataTable)
				ReformatTableEntryTableLabels(tableEntries, tableRect);

			ReformatTableEntryValueLabels(tableEntries, OrientationEnum.Vertical);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ReformatHorizontalDataTable(IDataTable dataTable, RectangleF tableRect)
		{
			ArrayList tableEntries = dataTable.GetHorizontalTableEntries();

			// BarsDisplayOrder sets which columns are equalized and in what order.
			ReformatDataValeLabelsInEqualSize(tableEntries, dataTable.BarsDisplayOrder, OrientationEnum.Horizontal);

			if (!dataTable.FixedHeightDataTable)
				ReformatDataValueLabels(tableEntries, tableRect);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ReformatVerticalSeriesDataRows(ArrayList dataTableEntries)
		{
			ReformatTableEntryValueLabels(dataTableEntries, OrientationEnum.Vertical);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int GetMaxValueEntryCount(ArrayList dataTableEntries)
		{
			// An empty list returns 0.
			int maxCount = 0;

			foreach (DataTableEntry tableEntry in dataTableEntries)
				maxCount = Math.Max(tableEntry.ValueEntryCount, maxCount);

			return maxCount;
		}
		#endregion
	}
}
