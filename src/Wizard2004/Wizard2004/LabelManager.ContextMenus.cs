/*
 * Refreshes the shell window's toolbar, context-menu and status-bar state from the chart's labels.
 * UpdateContextMenuItems scans the labels in focus to set which placement and annotation tools are
 * shown and enabled, then passes the selected ones to UpdateToolsForSelection. UpdateProperties
 * folds the formatting of the selected visible labels into check states, font combo values and the
 * shared SelectedLabelsColor. UpdateToolBars picks which selected label feeds the status bar. The
 * Enable methods each answer one yes/no question over all labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	/*********************LabelManager class*******************/

	/// <remarks>
	/// Shared functionality of LabelIManager classes : default and pie
	/// </remarks>
	public abstract partial class LabelManager : ILabelManager, ICloneable
	{
		#region Protected Members

		/// <summary>
		/// Updates the toolbars based on the labels
		/// </summary>
		static void UpdateToolBars()
		{
			IWizLabel label;

			// The first selected label that is not a bar segment label drives the status bar.
			// Segment labels on bar charts are skipped.
			foreach (IWizLabel tempLabel in SelectedLabels)
			{
				label = tempLabel;
				if (label is IWizBarLabel)
				{
					if (label.LabelType == LabelTypeEnum.Segment_Label)
					{
						continue;
					}
				}

				Shell.Window.ShowStatusBarInfo(label);

				return;
			}

			// This runs only when the selection is empty or every selected label was a bar segment
			// label.
			Shell.Window.ChangeSelection();
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Updates the toolbar transient enable/visible, those that are based on the
		/// contents/state of the current label policy
		/// </summary>
		public void UpdateContextMenuItems()
		{
			/* Update Annotate All visibility*/
			bool annotateAll = (chart is IOtherSeries);
			// Each flag starts false and is latched true by any label that qualifies. One matching
			// label is enough to enable its tool.
			bool deleteAll = false;
			bool deleteLabel = false;
			bool movetoother = false;
			bool resetPosition = false;
			bool placeAll = false;
			bool unplaceAll = false;
			bool restoreAll = false;

			bool movetoog = IsOtherSeries(chart);

			// This holds every selected label or label whose home rectangle is selected, whatever
			// its placement status.
			ArrayList unplacedLabels = new ArrayList();

			/* Fetch all labels for a context menu based on focus */
			/* Check for valid focus */
			IWizLabel[] curViewLabels = (labelManagerCtrl != null && labelManagerCtrl.HasFocusedControl()) ?
				labelManagerCtrl.GetAllLabels(LabelManagerListViewsEnum.CurrentView) :
				(IWizLabel[])GetAllLabels().ToArray(typeof(IWizLabel));
			// If the label manager control holds focus, only its current view is scanned.
			// Otherwise every label the manager owns is scanned.
			foreach (IWizLabel label in curViewLabels)
			{
				if (label.Selected || label.IsHomeRectSelected)
				{
					unplacedLabels.Add(label);
				}
				if (annotateAll)
				{
					// A label already moved into the other series lets the user restore or remove
					// all. Other labels are checked as candidates for placing.
					if (label.Status == LabelStatusEnum.In_Other)
					{
						restoreAll = true;
						unplaceAll = true;
					}
					else
					{
						// Labels that are not LegendLabel, or whose swatch is not an IBarSegment,
						// give null here and count toward neither reset nor place.
						IBarSegment s = (label as LegendLabel)?.GetLegendSwatch() as IBarSegment;
						if (s != null &&
							label.LabelType == LabelTypeEnum.Segment_Label &&
							s.SeriesIsTheOtherSeries == false)
						{
							resetPosition = true;
							if (label.Status == LabelStatusEnum.Unplaced)
							{
								placeAll = true;
							}
						}
					}
				}

				// Only unplaced labels can enable delete or move-to-other. For delete, the text
				// must be empty.
				if (label.Status == LabelStatusEnum.Unplaced)
				{
					if (label.Text == string.Empty)
					{
						deleteAll = true;
					}

					if (movetoog && AllowMoveToOther(chart, label))
					{
						movetoother = true;
					}
				}

				if (label.IsManualLabel)
				{
					deleteLabel = true;
				}

			}

			// These four tools all take annotateAll as their first flag, so they follow whether
			// the chart is an IOtherSeries.
			Shell.Window.SetToolVisibleEnable(
				"EditPlaceAnnotateAll", annotateAll, placeAll);
			Shell.Window.SetToolVisibleEnable(
				"EditPlaceDeleteAll", annotateAll, unplaceAll);
			Shell.Window.SetToolVisibleEnable(
				"EditPlaceRestorelDefaults", annotateAll, restoreAll);
			Shell.Window.SetToolVisibleEnable(
				"EditPlaceResetPosition", annotateAll, resetPosition);

			Shell.Window.SetToolEnabled(
				"EditAnnotationDelete", deleteAll);
			Shell.Window.SetToolEnabled(
				 "EditAnnotationModifyToTextBox", deleteLabel);

			Shell.Window.SetToolVisibleEnable(
				"SetAnnotationPropertiesExternal", movetoog, movetoother);

			UpdateToolsForSelection(unplacedLabels);
		}

		/// <summary>
		/// Enables place all
		/// </summary>
		/// <returns></returns>
		public bool EnableSmartPlaceAll()
		{
			// Returns true at the first unplaced label that has text, so unplaced empty labels
			// never enable smart place all.
			var labels = (IWizLabel[])GetAllLabels().ToArray(typeof(IWizLabel)); ;

			for (int i = 0; i < labels.Length; ++i)
			{
				var label = labels[i];
				if (label.Status == LabelStatusEnum.Unplaced && label.Text != "")
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Checks if place all can be enabled
		/// </summary>
		/// <returns></returns>
		public bool EnableAnnotateAll()
		{
			// annotateAll does not change inside the loop. When the chart is not an other series,
			// every label is still visited, but the result is false.
			var annotateAll = IsOtherSeries(chart);
			var labels = (IWizLabel[])GetAllLabels().ToArray(typeof(IWizLabel));

			for (int i = 0; i < labels.Length; ++i)
			{
				var label = labels[i];
				if (label.Status == LabelStatusEnum.Unplaced && annotateAll &&
					AllowMoveToOther(chart, label))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Enables place all manual
		/// </summary>
		/// <returns></returns>
		public bool EnablePlaceAllManual()
		{
			// Returns true as soon as any label is a manual label, whatever its status.
			var labels = (IWizLabel[])this.GetAllLabels().ToArray(typeof(IWizLabel)); ;

			for (int i = 0; i < labels.Length; ++i)
			{
				var label = labels[i];

				if (label.IsManualLabel)
				{
					return true;
				}
			}
			return false;
		}

        private static IWizLabel[] ConvertCollectionToWizLabels()
        {
            // An array cast. It throws InvalidCastException if the control returns something that
            // is not an IWizLabel array.
            return (IWizLabel[])labelManagerCtrl.GetSelectedLabels();
        }

		/// <summary>
		/// Common Properties of all selected labels, falls back to common properties of selected labels already stored in WizardLabel ( property manager will be applied on labels if they are not applied already)
		/// </summary>
		public static WizColor SelectedLabelsColor
		{
			get { return selectedLabelsColor; }
			set { selectedLabelsColor = value; }
		}

        /// <summary>
        /// Updates the font tools from the state of the selected labels
        /// </summary>
        static void UpdateProperties()
		{
			IEnumerator labelsIterator;
			IWizLabel label;

			// All toolbar changes below are made between this call and ToolbarResumeEvents at the
			// end, so an early exit would leave events suppressed.
			Shell.Window.ToolbarSuppressEvents();

			bool anySelectable = false;
			// Tri-state: null means no visible label has been seen yet. The first visible label
			// seeds the value, and any mismatch forces false, which then sticks. For example,
			// bold, bold, plain gives true, true, false.
			System.Nullable<bool> boldset = new System.Nullable<bool>();
			System.Nullable<bool> italicset = new System.Nullable<bool>();
			System.Nullable<bool> underlineset = new System.Nullable<bool>();
			bool horizontalset = false;
			bool ldown45set = false;
			bool verticalset = false;
			bool asianverticalset = false;
			bool wordwrapset = false;
			bool alignleftset = false;
			bool centeralignset = false;
			bool alignrightset = false;

			string ffstr = null;
			string asianffstr = null;

			// Set as long as all selected labels share the same color
			bool singleColorSet = true;

			// The shared color is rebuilt from scratch on every call and seeded by the first
			// visible label below.
			SelectedLabelsColor = null;
			labelsIterator = SelectedLabels.GetEnumerator();

			while (labelsIterator.MoveNext())
			{
				label = (IWizLabel)labelsIterator.Current;

				// This is tested before the visibility skip, so hidden selectable labels still
				// enable the Format Font tool.
				if (label.IsSelectable)
				{
					anySelectable = true;
				}

				if (!label.Visible)
				{
					continue;
				}

				if (boldset == null) 
				{ 
					boldset = label.Bold; 
				} 
				if (boldset != (bool)label.Bold) 
				{ 
					boldset = false; 
				} 
				if (italicset == null) 
				{ 
					italicset = label.Italic; 
				} 
				if (italicset != (bool)label.Italic) 
				{ 
					italicset = false; 
				} 
				if (underlineset == null) 
				{ 
					underlineset = label.Underline; 
				} 
				if (underlineset != (bool)label.Underline) 
				{ 
					underlineset = false; 
				} 

				if (label.IsAsianVerticalLabel)
				{
					asianverticalset = true;
				}
				else
				{
					// Only the rotations -90, -45 and 0 map to a tool. Any other angle checks none
					// of the orientation tools. Asian vertical labels are excluded from this test.
					switch (label.Rotation)
					{
						case -90:
							verticalset = true;
							break;
						case -45:
							ldown45set = true;
							break;
						case 0:
							horizontalset = true;
							break;
					}
				}

				if (label.WordWrap)
				{
					wordwrapset = true;
				}

				// These flags are overwritten for each label rather than accumulated, so they
				// reflect the last visible selected label only.
				alignleftset = label.LineAlignment == TextAlignment.Left;
				centeralignset = label.LineAlignment == TextAlignment.Center;
				alignrightset = label.LineAlignment == TextAlignment.Right;

                // The Latin font combo is seeded from CJKVFontFamily of the first label whose
                // display string reports a single Asian family.
                if (ffstr == null && label.CurrentDisplayString.IsAllSameAsianFontFamily != null)
	            {
					ffstr = (string)label.CJKVFontFamily;
	            }
                // An empty string marks mixed fonts. It is set only by a placed, non-hidden label
                // with a non-empty FontFamily, and it persists because the seeding test above
                // requires null.
                if (ffstr != (string)label.CJKVFontFamily || label.CurrentDisplayString.IsAllSameAsianFontFamily == null)
				{
					if (label.Status != LabelStatusEnum.Unplaced && label.Status != LabelStatusEnum.Hidden &&
						(string)(label.FontFamily) != string.Empty)
					{
						ffstr = "";
					}   
				}

				// The Asian name is seeded only from a label that is neither unplaced nor hidden.
				if (asianffstr == null && label.CurrentDisplayString.IsAllSameAsianFontFamily != null)
				{
					if (label.Status != LabelStatusEnum.Unplaced && label.Status != LabelStatusEnum.Hidden)
					{
						asianffstr = (string)label.CJKVFontFamily;
					}
				}

				// A differing family, or Asian text in more than one family, clears the name. Only
				// labels that are placed, not hidden and have text can trigger this.
				if ((asianffstr != (string)label.CJKVFontFamily ||
					(label.CurrentDisplayString.HasAsianCharacters && label.CurrentDisplayString.IsAllSameAsianFontFamily == null)) &&
					label.Status != LabelStatusEnum.Unplaced && label.Status != LabelStatusEnum.Hidden)
				{
					if (label.Text != string.Empty)
					{
						asianffstr = "";
					}
				}

				// Invisible labels are skipped earlier, so they never affect the shared color.
				if (selectedLabelsColor == null)
				{
					selectedLabelsColor = (WizColor)label.Color;
				}
				else if (!selectedLabelsColor.Equals(label.Color))
				{
					singleColorSet = false;
				}
			}

			// If the colors are mixed, the shared color is reported as null, not as the first
			// label's color.
			if (!singleColorSet)
			{
				selectedLabelsColor = null;
			}

			selectedLabelsColor = SelectedLabelsColor;

			// Localized once all labels are compared, so each label is compared by its raw name.
			if (!string.IsNullOrEmpty(asianffstr))
			{
				asianffstr = Localization.GetLocalizedFontName(asianffstr);
			}

			// Null after the loop means no visible label was selected, so the tool is shown
			// unchecked.
			Shell.Window.SetToolChecked("FormatFontBold", boldset ?? false);
			Shell.Window.SetToolChecked("FormatFontItalic", italicset ?? false);
			Shell.Window.SetToolChecked("FormatFontUnderline", underlineset ?? false);

			/* Alignment and Ori sets for GUI based on labels selected */
			Shell.Window.SetToolChecked("FormatFontOrientationHorizontal", horizontalset);
			Shell.Window.SetToolChecked("FormatFontOrientationVertical", verticalset);
			Shell.Window.SetToolChecked("FormatFontOrientationCwDiagonal", ldown45set);
			Shell.Window.SetToolChecked("FormatFontOrientationAsianVertical", asianverticalset);

			Shell.Window.SetToolChecked("FormatFontAlignmentLeft", alignleftset);
			Shell.Window.SetToolChecked("FormatFontAlignmentCenter", centeralignset);
			Shell.Window.SetToolChecked("FormatFontAlignmentRight", alignrightset);
			Shell.Window.SetToolChecked("FormatFontWordWrap", wordwrapset);

			Shell.Window.SetToolEnabled("FormatFont", anySelectable);
			if (!anySelectable)
			{
				Shell.Window.ClearStatusBarInfo();
			}

			// Runs only after selectedLabelsColor is final for this selection.
			UpdateColor();

			// A null value means no label seeded the name, and an empty string means mixed fonts.
			// Each is passed to its combo as it stands.
			Shell.Window.SetComboSelectedValue("FormatFontName", ffstr);
			Shell.Window.SetComboSelectedValue("FormatFontAsianName", asianffstr);

			Shell.Window.ToolbarResumeEvents();
		}

        #endregion
    }

}
