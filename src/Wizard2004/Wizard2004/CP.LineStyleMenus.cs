/*
 * Menu actions for the pie start angle and for the selected adornment line of each kind: growth,
 * average, bar comparison and segment comparison. The setters write a menu value onto the line
 * that ChartPolicy reports as selected, mark growth and comparison lines Modified, then call
 * RecalculateAndPushIntoUndoStack or, for titles and the start angle,
 * RecalculateAndMergeUndoStack. The MenuItems loaders go the other way and copy the selected
 * line's width, arrow size, dash style and title into Shell.Window entries keyed by CommandNames.
 * The growthLineNumberFormat field is shared state: the loaders fill it from the line or the chart
 * default, and the NumPcnt setters edit it and write it back, so a loader has to run before its
 * NumPcnt call.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Wizard2004;
using System.Runtime.CompilerServices;

namespace Wizard2004 {
	public partial class CP {

		#region Pie chart's start angle menu action method

		/// <summary>
		/// Requires chartPolicy to implement IPieChart; otherwise the as-cast gives null and the
		/// assignment throws. This uses the merge variant of the undo call, as the title setters
		/// do, not the push variant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStartAngleValue(float value) {
			(this.chartPolicy as IPieChart).StartAngle = value;
			RecalculateAndMergeUndoStack(UndoOperationEnum.Chart_Set_Start_Angle);
		}

		#endregion Pie chart's start angle menu action method

		#region 'Dynamic line handling' methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLineTitle(string menuName, string LineTitle) {
			// Writes only the menu entry named by menuName through the Shell.Window indexer. The
			// line object itself is not touched here; the SetSelected...Title methods do that
			// separately.
			Shell.Window[menuName].Value = LineTitle;
		}

		#endregion 'Dynamic line handling' methods

		#region Growth line width & arrow size setting methods

		/// <summary>
		/// Does no type or null check, so ChartPolicy must implement IGrowthLines and have a
		/// selected growth line. The Modified status is set after the width so that the
		/// recalculation that follows sees the line as changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSelectedGLWidth(float a) {
			(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.Style.Width.Value = a;
			(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.LineStatus = AdornmentLineStatus.Modified;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Growth_Line_Width);
		}

		/// <summary>
		/// Same preconditions and order as SetSelectedGLWidth, applied to the arrow size and
		/// recorded under its own undo operation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSelectedGLArrowSize(float a) {
			(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.ArrowSize = a;
			(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.LineStatus = AdornmentLineStatus.Modified;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Growth_Line_Arrow_Size);
		}

		#endregion Growth line width & arrow size setting methods

		#region Selected Growth line style & title setting methods

		/// <summary>
		/// The dash style is read from the GlStyles menu as an int and cast back to DashStyle. This
		/// round-trips the (int) cast that SetSelectedGrowthLineStyleMenuItems performs when it
		/// fills that menu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedGrowthLineStyle() {
			(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.Style.Style.Value = (DashStyle)Shell.Window[CommandNames.GrowthLinePopupMenu_GlStyles].Value;
			(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.LineStatus = AdornmentLineStatus.Modified;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Growth_Line_Style);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGrowthLineTitle(string LineTitle) {
			SetLineTitle(CommandNames.GrowthLinePopupMenu_GlTitleText, LineTitle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedGrowthLineTitle(string title) {
			// The menu title is updated first and in every case. The line's title is set only when
			// a growth line is selected, but the merge undo call still runs when no line was
			// changed.
			this.SetGrowthLineTitle(title);
			if (((this.ChartPolicy is IGrowthLines)) && ((this.ChartPolicy as IGrowthLines).SelectedGrowthLine != null)) {
				(this.ChartPolicy as IGrowthLines).SelectedGrowthLine.Title = title;
			}
			RecalculateAndMergeUndoStack(UndoOperationEnum.Edit_Growth_Line);
		}

		#endregion Selected Growth line style & title setting methods

		#region Selected Growth line style menu setting method

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedGrowthLineStyleMenuItems() {
			// Unlike the setters, this loader is guarded. If ChartPolicy is not IGrowthLines or no
			// line is selected, it leaves the menu and growthLineNumberFormat as they were.
			if ((this.ChartPolicy is IGrowthLines)) {
				WizardGrowthLine pWGL = (this.ChartPolicy as IGrowthLines).SelectedGrowthLine;
				if (pWGL != null) {
					// A line that follows defaults takes the chart-wide GrowthLinesFormatNumber,
					// and any other line takes its own ValueNumberFormat. The Clone result is what
					// is stored, so toggling the checkbox later edits that object rather than the
					// source it came from.
					if (pWGL.NumberFormatFollowsDefaults) {
						growthLineNumberFormat = (NumberFormat)(this.ChartPolicy as IGrowthLines).GrowthLinesFormatNumber.Clone();
					} else {
						growthLineNumberFormat = (NumberFormat)(pWGL.ValueNumberFormat.Clone());
					}
					Shell.Window[CommandNames.GrowthLinePopupMenu_GlPcntDifferences].Checked = growthLineNumberFormat.ShowAsPercentage;
					// Width goes through SetTLWeightValue rather than a direct Value assignment,
					// as it does in the average, bar and segment loaders.
					SetTLWeightValue(Shell.Window[CommandNames.GrowthLinePopupMenu_GlWeightText], pWGL.Style.Width.Value, 2);
					Shell.Window[CommandNames.GrowthLinePopupMenu_GlArrowSizeText].Value = pWGL.ArrowSize;
					Shell.Window[CommandNames.GrowthLinePopupMenu_GlStyles].Value = (int)pWGL.Style.Style.Value;
					SetGrowthLineTitle(pWGL.Title);
				}
			}
		}

		#endregion Selected Growth line style menu setting method

		#region Growth line number/percentage setting method
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGrowthLineNumPcnt() {
			WizardGrowthLine pWGL = null;

			// Has no type or null check and relies on growthLineNumberFormat already being loaded
			// for this line by SetSelectedGrowthLineStyleMenuItems.
			pWGL = (this.ChartPolicy as IGrowthLines).SelectedGrowthLine;
			// Clearing this flag makes the next call to the loader read the line's own
			// ValueNumberFormat instead of the chart default.
			pWGL.NumberFormatFollowsDefaults = false;
			pWGL.LineStatus = AdornmentLineStatus.Modified;
			growthLineNumberFormat.ShowAsPercentage = Shell.Window[CommandNames.GrowthLinePopupMenu_GlPcntDifferences].Checked;
			// Example: unchecking the percentage box forces ShowCAGR to false, while checking it
			// leaves ShowCAGR as it was. AdjustCAGRLabel runs in both cases.
			if (!growthLineNumberFormat.ShowAsPercentage) {
				pWGL.ShowCAGR = false;
			}
			pWGL.AdjustCAGRLabel();
			// A clone is written back so that the line does not hold the same instance that later
			// menu edits will change.
			pWGL.ValueNumberFormat = (NumberFormat)growthLineNumberFormat.Clone();
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Numbers);
		}

		#endregion Growth line number/percentage setting method

		#region Growth line calculation setting method
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGrowthLineCalculation() {
			WizardGrowthLine pWGL = null;

			pWGL = (WizardGrowthLine)(this.ChartPolicy as IGrowthLines).SelectedGrowthLine;
			pWGL.LineStatus = AdornmentLineStatus.Modified;
			// Toggles the flag, so each call flips it: true becomes false and false becomes true.
			// The label is then adjusted to match the new value.
			pWGL.ShowCAGR = !(pWGL.ShowCAGR);
			pWGL.AdjustCAGRLabel();
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Edit_Growth_Line);
		}

		#endregion Growth line calculation setting method

		#region Average line width setting methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetAverageLineWidth(float a) {
			// Changes the width and records an undo step only when an average line is selected. No
			// LineStatus is set for average lines.
			if ((this.ChartPolicy is IAverageLines) && ((this.ChartPolicy as IAverageLines).selectedAverageLine != null)) {
				(this.ChartPolicy as IAverageLines).selectedAverageLine.Style.Width.Value = a;
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Average_Line_Width);
			}
		}

		#endregion Average line width setting method

		#region Selected Average line style setting method

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedAverageLineStyle() {
				// An as-cast compared with null here gives the same test as the is-checks used
				// elsewhere.
				if ((this.ChartPolicy as IAverageLines) != null) {
					AverageLine al = (this.ChartPolicy as IAverageLines).selectedAverageLine;
					if (al != null) {
						al.Style.Style.Value = (DashStyle)Shell.Window[CommandNames.AverageLinePopupMenu_AlStyles].Value;
						RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Average_Line_Style);
					}
				}
		}

		#endregion Selected Average line style setting method

		#region Selected Average line style menu items setting method

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedAverageLineStyleMenuItems() {
			if ((this.ChartPolicy is IAverageLines)) {
				AverageLine AL = (this.ChartPolicy as IAverageLines).selectedAverageLine;
				if (AL != null) {
					// Average lines have no arrow size or number format in this menu, so
					// growthLineNumberFormat is left untouched.
					SetTLWeightValue(Shell.Window[CommandNames.AverageLinePopupMenu_AlWeightText], AL.Style.Width.Value, 2);
					Shell.Window[CommandNames.AverageLinePopupMenu_AlStyles].Value = (int)AL.Style.Style.Value;
					SetAverageLineTitle(AL.Title);
				}
			}
		}

		#endregion Selected Average line style menu items setting method

		#region Average line title setting methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAverageLineTitle(string LineTitle) {
			SetLineTitle(CommandNames.AverageLinePopupMenu_AlTitleText, LineTitle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedAverageLineTitle(string title) {
			this.SetAverageLineTitle(title);
			// Same order as the growth-line version: the menu title first, then the line if one is
			// selected, then the merge undo call in every case.
			if ((this.ChartPolicy is IAverageLines) && (this.ChartPolicy as IAverageLines).selectedAverageLine != null) {
				(this.ChartPolicy as IAverageLines).selectedAverageLine.Title = title;
			}
			RecalculateAndMergeUndoStack(UndoOperationEnum.Edit_Average_Line);
		}

		#endregion Average line title setting methods

		#region Bar comparison line width & arrow size setting methods

		/// <summary>
		/// Like the growth-line setters, this has no guard; ChartPolicy must implement
		/// IBarComparisonLines with a line selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSelectedBCWidth(float a) {
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.Style.Width.Value = a;
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.LineStatus = AdornmentLineStatus.Modified;
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Bar_Comparison_Line_Width);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSelectedBCArrowSize(float a) {
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.ArrowSize = a;
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.LineStatus = AdornmentLineStatus.Modified;
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Bar_Comparison_Line_Arrow_Size);
		}

		#endregion Bar comparison line width & arrow size setting methods

		#region Selected Bar comparison line style & title setting methods

		/// <summary>
		/// Casts the BcStyles menu int back to DashStyle, the reverse of the cast in
		/// SetSelectedBCLineStyleMenuItems.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedBCLineStyle() {
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.Style.Style.Value = (DashStyle)Shell.Window[CommandNames.BarComparisonLinePopupMenu_BcStyles].Value;
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.LineStatus = AdornmentLineStatus.Modified;
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Bar_Comparison_Line_Style);
		}

		#endregion Selected Bar comparison line style & title setting methods

		#region Bar comparison line title setting methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBCLineTitle(string LineTitle) {
			SetLineTitle(CommandNames.BarComparisonLinePopupMenu_BcTitleText, LineTitle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedBCLineTitle(string title) {
			this.SetBCLineTitle(title);
			if (((this.ChartPolicy is IBarComparisonLines)) && ((this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine != null)) {
				(this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine.Title = title;
			}
			RecalculateAndMergeUndoStack(UndoOperationEnum.Edit_Bar_Comparison_Line);
		}

		#endregion Bar comparison line title setting methods

		#region Bar comparison line style menu setting method

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedBCLineStyleMenuItems() {
				if ((this.ChartPolicy is IBarComparisonLines)) {
					BarComparisonLine bc = (this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine;
					if (bc != null) {
						if (bc.NumberFormatFollowsDefaults) {
							// Bar comparison lines reuse the growthLineNumberFormat field. For
							// example, loading a growth line's menu and then calling
							// SetBCLineNumPcnt would write the growth line's format onto the bar
							// line.
							growthLineNumberFormat = (NumberFormat)(this.ChartPolicy as IBarComparisonLines).BarComparisonLinesFormatNumber.Clone();
						} else {
							growthLineNumberFormat = (NumberFormat)(bc.ValueNumberFormat.Clone());
						}
						Shell.Window[CommandNames.BarComparisonLinePopupMenu_BcPcntDifferences].Checked = growthLineNumberFormat.ShowAsPercentage;
						SetTLWeightValue(Shell.Window[CommandNames.BarComparisonLinePopupMenu_BcWeightText], bc.Style.Width.Value, 2);
						Shell.Window[CommandNames.BarComparisonLinePopupMenu_BcArrowSizeText].Value = bc.ArrowSize;
						Shell.Window[CommandNames.BarComparisonLinePopupMenu_BcStyles].Value = (int)bc.Style.Style.Value;
						this.SetBCLineTitle(bc.Title);
					}
				}
		}

		#endregion Bar comparison line style menu setting method

		#region Bar comparison line number/percentage setting method
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBCLineNumPcnt() {
			// Follows the growth-line NumPcnt steps but has no CAGR handling and no type or null
			// check.
			BarComparisonLine bc = (this.ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine;
			bc.NumberFormatFollowsDefaults = false;
			bc.LineStatus = AdornmentLineStatus.Modified;
			growthLineNumberFormat.ShowAsPercentage = Shell.Window[CommandNames.BarComparisonLinePopupMenu_BcPcntDifferences].Checked;
			bc.ValueNumberFormat = (NumberFormat)growthLineNumberFormat.Clone();
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Numbers);
		}
		#endregion Bar comparison line number/percentage setting method

		#region Segment comparison line width & arrow size setting methods

		/// <summary>
		/// Same unguarded pattern as the growth and bar width setters, applied to segment
		/// comparison lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSelectedSCWidth(float a) {
			(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.Style.Width.Value = a;
			(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Modified;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Segment_Comparison_Line_Width);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSelectedSCArrowSize(float a) {
			(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.ArrowSize = a;
			(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Modified;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Segment_Comparison_Line_Arrow_Size);
		}

		#endregion Segment comparison line width & arrow size setting methods

		#region Segment comparison line style menu setting method

		/// <summary>
		/// Unlike the growth and bar loaders, this one fills the title before choosing the number
		/// format, and it sets no percentage checkbox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedSgmtLineStyleMenuItems() {
			if ((this.ChartPolicy is ISegmentComparisonLines)) {
				SegmentComparisonLine SCL =
						(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine;
				if (SCL != null) {
					SetTLWeightValue(Shell.Window[CommandNames.SegmentComparisonLinePopupMenu_ScWeightText], SCL.Style.Width.Value, 2);
					Shell.Window[CommandNames.SegmentComparisonLinePopupMenu_ScArrowSizeText].Value = SCL.ArrowSize;
					Shell.Window[CommandNames.SegmentComparisonLinePopupMenu_ScStyles].Value = ((int)(SCL.Style.Style.Value));
					SetSgmtLineTitle(SCL.Title);
					if (SCL.NumberFormatFollowsDefaults) {
						// Segment lines that follow defaults take the chart's segment comparison
						// line format, as growth and bar-comparison lines take theirs.
						growthLineNumberFormat = (NumberFormat)(this.ChartPolicy as ISegmentComparisonLines).SegmentComparisonLinesFormatNumber.Clone();
					} else {
						growthLineNumberFormat = (NumberFormat)(SCL.ValueNumberFormat.Clone());
					}
				}
			}
		}

		#endregion Segment comparison line style menu setting method
	}
}
