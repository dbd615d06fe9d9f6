/*
 * Applies user commands from the label editor to chart labels: smart placement of unplaced labels,
 * font size and style, text alignment, Asian vertical text, and showing or hiding labels. Most
 * commands loop over selectedLabels and skip labels that are not selectable or are already in the
 * target state. They keep a changed flag and, only when it is set, refresh layout, raise
 * OnLabelsChanged and add one entry to Session.UndoStack for the chart. Each command therefore
 * becomes one undo step, and a command that changes nothing adds none. The show and hide commands
 * share SetLabelsVisibility, which chooses between bar-label repositioning and a full refit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
namespace Wizard2004
{
	public abstract partial class LabelManager : ILabelManager, ICloneable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SmartPlaceAllUnplaced()
		{
			// Hidden labels are skipped first, so they are never smart-placed. A visible label
			// with Status Unplaced is always queued, even if IsPlaced is true. Any other visible
			// label is queued only when it is neither placed nor in other.
			IWizLabel[] array = GetAllLabelsFromListView();
			ArrayList arrayList = new ArrayList();
			for (int num = 0; num < array.Length; num++)
			{
				IWizLabel wizLabel = array[num];
				if (!wizLabel.Visible)
				{
					continue;
				}
				if (wizLabel.Status == LabelStatusEnum.Unplaced)
				{
					arrayList.Add(wizLabel);
					continue;
				}
				if (wizLabel.IsPlaced || wizLabel.IsInOther)
				{
					continue;
				}
				arrayList.Add(wizLabel);
			}
			// SmartPlaceLabels is called even with an empty list. The notification and undo entry
			// depend only on whether it returns true.
			if (SmartPlaceLabels(arrayList))
			{
				OnLabelsChanged();
				Session.UndoStack.Add(chart, UndoOperationEnum.SmartPlace_All_Unplaced, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFontSize(float size)
		{
			// The one-argument overload always refreshes layout and records the undo step.
			SetFontSize(size, true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFontSize(float size, bool updateLabel)
		{
			bool changed = false;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				// The exact float comparison skips labels already at the target size. Setting 12
				// on labels that are all 12 leaves changed false, so no undo entry is added.
				if (wizLabel.IsSelectable && wizLabel.FontSize != size)
				{
					wizLabel.SetFontSize(size);
					changed = true;
				}
			}
			// The non-short-circuit & evaluates both flags. When updateLabel is false, the sizes
			// still change but there is no layout refresh, no notification and no undo entry.
			if (changed & updateLabel)
			{
				RefreshLabelLayout();
				OnLabelsChanged();
				Session.UndoStack.Add(chart, UndoOperationEnum.Set_Font_Size, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void IncreaseFontSize()
		{
			bool changed = false;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				if (!wizLabel.IsSelectable)
				{
					continue;
				}
				// Every selectable label sets changed, whether or not its size actually moved. So
				// an undo step is recorded whenever any selectable label is selected.
				wizLabel.IncreaseFontSize();
				changed = true;
			}
			if (changed)
			{
				// These step commands call RelayoutLabels, while SetFontSize uses
				// RefreshLabelLayout.
				RelayoutLabels();
				OnLabelsChanged();
				Session.UndoStack.Add(chart, UndoOperationEnum.Increase_Font_Size, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DecreaseFontSize()
		{
			bool changed = false;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				if (!wizLabel.IsSelectable)
				{
					continue;
				}
				wizLabel.DecreaseFontSize();
				changed = true;
			}
			if (changed)
			{
				RelayoutLabels();
				OnLabelsChanged();
				Session.UndoStack.Add(chart, UndoOperationEnum.Decrease_Font_Size, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetLabelsVisibility(IList labels, bool visibility, UndoOperationEnum undoOp)
		{
			bool changed = false;
			bool barLabelChanged = false;
			foreach (IWizLabel wizLabel in labels)
			{
				// Skipping labels already in the target state means changed becomes true only if
				// at least one label actually flipped.
				if (wizLabel.Visible == visibility)
				{
					continue;
				}
				wizLabel.Visible = visibility;
				changed = true;
				if (wizLabel.LabelType == LabelTypeEnum.Bar_Label)
				{
					barLabelChanged = true;
				}
				// A legend item label also toggles its parent legend item. The cast assumes Parent
				// is a Legend.LegendItem.
				if (wizLabel.LabelType == LabelTypeEnum.Legend_Item_Label)
				{
					((Legend.LegendItem)wizLabel.Parent).Visible = visibility;
				}
			}
			if (!changed)
			{
				return;
			}
			// If any bar label flipped, bars are repositioned and context menu items updated.
			// RefitLabels, which raises OnLabelsChanged, runs only when no bar label changed.
			if (barLabelChanged)
			{
				RepositionBarLabels(chart);
				UpdateContextMenuItems();
			}
			else
			{
				RefitLabels();
			}
			Session.UndoStack.Add(chart, undoOp, null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hide()
		{
			SetLabelsVisibility(selectedLabels, false, UndoOperationEnum.Hide_Label);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideAll()
		{
			// The selection is cleared before every label from the list view is hidden or shown.
			ClearAllSelectedLabels();
			SetLabelsVisibility(GetAllLabelsFromListView(), false, UndoOperationEnum.Hide_All_Labels);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show()
		{
			SetLabelsVisibility(selectedLabels, true, UndoOperationEnum.Show_Label);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowAll()
		{
			ClearAllSelectedLabels();
			SetLabelsVisibility(GetAllLabelsFromListView(), true, UndoOperationEnum.Show_All_Labels);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RefitLabels()
		{
			// The chart labels are refreshed before listeners are notified, so listeners see the
			// refitted labels.
			chart.RefreshChartLabels();
			OnLabelsChanged();
			UpdateUIDisplay();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Bold(bool add)
		{
			bool changed = false;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				if (!wizLabel.IsSelectable)
				{
					continue;
				}
				wizLabel.SetBold(add);
				changed = true;
			}
			if (!changed)
			{
				return;
			}
			OnLabelsChanged();
			// The undo operation records whether bold was added or removed. The same add/remove
			// pattern holds for italic, underline and strikeout.
			if (add)
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Add_Bold, null);
			}
			else
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Remove_Bold, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Italic(bool add)
		{
			bool changed = false;
			// This explicit enumerator loop with disposal in finally behaves the same as the
			// foreach loops used elsewhere.
			IEnumerator enumerator = selectedLabels.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					IWizLabel wizLabel = (IWizLabel)enumerator.Current;
					if (wizLabel.IsSelectable)
					{
						wizLabel.SetItalic(add);
						changed = true;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			if (!changed)
			{
				return;
			}
			OnLabelsChanged();
			if (add)
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Add_Italics, null);
			}
			else
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Remove_Italics, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Underline(bool add)
		{
			bool changed = false;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				if (!wizLabel.IsSelectable)
				{
					continue;
				}
				wizLabel.SetUnderline(add);
				changed = true;
			}
			if (!changed)
			{
				return;
			}
			OnLabelsChanged();
			if (add)
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Add_Underline, null);
			}
			else
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Remove_Underline, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Strikeout(bool add)
		{
			bool changed = false;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				if (!wizLabel.IsSelectable)
				{
					continue;
				}
				wizLabel.SetStrikeout(add);
				changed = true;
			}
			if (!changed)
			{
				return;
			}
			OnLabelsChanged();
			if (add)
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Add_Strikeout, null);
			}
			else
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Remove_Strikeout, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAsianVertical()
		{
			bool vertical = false;
			// The chart is passed to each label as the IFitTestParameters used when it turns
			// vertical.
			IFitTestParameters obstacle = chart;
			foreach (IWizLabel wizLabel in selectedLabels)
			{
				// Only IsAsianVerticalLabel is checked, not IsSelectable. The change is recorded
				// as Rotate_Label.
				if (wizLabel.IsAsianVerticalLabel)
				{
					wizLabel.SetAsianVertical(obstacle);
					vertical = true;
				}
			}
			if (vertical)
			{
				OnLabelsChanged();
				Session.UndoStack.Add(chart, UndoOperationEnum.Rotate_Label, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedLabelsAlignment(TextAlignment alignment)
		{
			bool changed = false;
			// As in Italic, alignment is applied only to selectable labels, and one Text_Alignment
			// undo step is recorded if any changed.
			IEnumerator enumerator = selectedLabels.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					IWizLabel wizLabel = (IWizLabel)enumerator.Current;
					if (wizLabel.IsSelectable)
					{
						wizLabel.SetTextAlignment(alignment);
						changed = true;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			if (changed)
			{
				OnLabelsChanged();
				Session.UndoStack.Add(chart, UndoOperationEnum.Text_Alignment, null);
			}
		}
	}
}
