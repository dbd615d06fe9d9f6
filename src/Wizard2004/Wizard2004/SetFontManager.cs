/*
 * Shows a font dialog for chart labels and writes the user's choices back onto them. SetLegendFont
 * works on the legend's labels, but only when the chart policy is an ILegend whose legend is
 * visible; SetFont works on the currently selected labels. Both seed the dialog from a sample
 * label, show it modally, and hand the changed attributes to SetFontAttributes. The dialog field
 * is set only for the length of one call, so the Apply handler can reach it while the dialog is
 * open.
 */
using System;
using System.Windows.Forms;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

namespace Wizard2004
{
	public partial class SetFontManager
	{
		IChartPolicy cp;  //Caller must provide existing ChartPolicy
		LabelFontDialog dialog;  //Retain for communication between calls
		/// <summary>
		/// Set by dialog_Apply once an Apply has actually changed labels, so a later Cancel in
		/// SetFont rolls those changes back.
		/// </summary>
		bool didColorChange;
		public SetFontManager(IChartPolicy cp)
		{
			this.cp = cp;
		}
		public static void SetLegendFont(IChartPolicy cp)
		{
			SetFontManager sfm = new SetFontManager(cp);
			sfm.SetLegendFont();
		}
		public static void SetFont(IChartPolicy cp)
		{
			SetFontManager sfm = new SetFontManager(cp);
			sfm.SetFont();
		}
		public void SetLegendFont()
		{
			ILegend l = cp as ILegend;
			if (l == null || !l.Legend.Visible)
				return;

			ArrayList selected = (ArrayList)l.Legend.GetAllLabels(false);
			IWizLabel sample = null;

			//find sample label to display as font
			foreach (IWizLabel lab in selected)
			{
				// The sample is the first label that is both visible and placed. If none
				// qualifies, it stays null and the defaults branch below seeds the dialog.
				if (sample == null && lab.Visible)
				{
					if (lab.IsPlaced)
						sample = lab;
				}
			}
			if (selected.Count > 0)
			{
				dialog = new LabelFontDialog(Session.MetafileGraphics.Graphics, WizColor.WizardColors);
				if (sample != null)
				{
					dialog.InitialColor = sample.Color;
					if (sample.IsLabelPartiallyEdited)
						dialog.InitialLabelStyle = 0;//no italic or bold
					else
						dialog.InitialLabelStyle = WizLabel.GetLabelStyle(sample.Bold, sample.Italic);
					dialog.InitialWesternFontFamily = sample.FontFamily;
					dialog.InitialAsianFontFamily = sample.CJKVFontFamily;
					dialog.InitialLabelEffects = LabelManager.GetLabelEffects(sample);
				}
				else
				{
					dialog.InitialColor = new WizColor();
					dialog.InitialLabelStyle = 0;
					dialog.InitialWesternFontFamily = cp.DefaultFontName;
					dialog.InitialAsianFontFamily = cp.DefaultAsianFontName;
					dialog.InitialLabelEffects = LabelEffects.None;
				}

				// A value of -1 means no fixed legend size is stored, so the sample's own size (or the
				// first label's, when there is no sample) is shown; otherwise the stored fixed size wins.
				dialog.InitialFontSizeInPoints = l.Legend.FitTestFixedFont == -1 ? (sample != null ? sample.FontSize : ((IWizLabel)selected[0]).FontSize) : l.Legend.FitTestFixedFont;
				DialogResult rslt = dialog.ShowDialog();

				// Any result other than Cancel counts as accepted. The fixed legend size is stored
				// and the legend refit only when at least one label really changed.
				if (rslt != DialogResult.Cancel)
					if (SetFontAttributes(selected))
					{
						try
						{
							l.Legend.FitTestFixedFont = Convert.ToInt32(dialog.FontSizeInPoints);
						}
						catch
						{
							// A failed size conversion is only logged, and the legend refit below
							// still runs.
							Logger.LogError("Unable to save font size", "SetFontManager.SetLegendFont()");
						}
						cp.LabelManager.FitTestLegend(true);
					}

				// Disposal and the change notification run whether the dialog was cancelled or
				// accepted.
				dialog.Dispose();
				dialog = null;
				cp.LabelManager.OnLabelsChanged();
			}
		}
		#region Set Font
		public void SetFont()
		{
			IWizLabel sample = null;

			ArrayList selected = LabelManager.SelectedLabels;

			if (selected.Count > 0)
			{
				dialog = new LabelFontDialog(Session.MetafileGraphics.Graphics, WizColor.WizardColors);
				didColorChange = false;
				// Apply lets the user commit changes while the dialog stays open. The handler
				// applies them to whatever is selected at that moment.
				dialog.Apply += new EventHandler(dialog_Apply);
				ArrayList clonedLabels = new ArrayList(selected.Count);
				for (int i = 0; i < selected.Count; i++)
				{
					// The sample is the first visible label in the selection.
					if (sample == null && ((IWizLabel)selected[i]).Visible)
						sample = (IWizLabel)selected[i];
					clonedLabels.Add(((IWizLabel)selected[i]).Clone());
				}

				dialog.InitialColor = sample.Color;
				if (sample.IsLabelPartiallyEdited)
					dialog.InitialLabelStyle = 0;//no italic or bold
				else
					dialog.InitialLabelStyle = WizLabel.GetLabelStyle(sample.Bold, sample.Italic);
				dialog.InitialWesternFontFamily = sample.FontFamily;
				dialog.InitialAsianFontFamily = sample.CJKVFontFamily;
				dialog.InitialLabelEffects = LabelManager.GetLabelEffects(sample);
				dialog.InitialFontSizeInPoints = sample.FontSize;
				DialogResult rslt = dialog.ShowDialog();

				if (rslt == DialogResult.Cancel)
				{
					// Cancel without an earlier Apply changes nothing. After an Apply, the chart
					// policy is rolled back through ChartPolicyUndo and the method returns at
					// once.
					if (didColorChange)
					{
						Session.ChartPolicyUndo("Set Font");
						return;
					}
				}
				else if (SetFontAttributes(selected))
				{
					// Records the change under the same undo operation kind that dialog_Apply
					// uses.
					Session.UndoStack.MergeOrAdd(cp, UndoOperationEnum.FormatChange5, null);
				}

				dialog.Dispose();
				dialog = null;
				cp.LabelManager.OnLabelsChanged();
			}
		}

		void dialog_Apply(object sender, EventArgs e)
		{
			if (dialog != null)
			{
				// When Apply changes nothing, the undo stack, the redraw and didColorChange are
				// all left untouched.
				if (!SetFontAttributes(LabelManager.SelectedLabels))
					return;
				Session.UndoStack.MergeOrAdd(cp, UndoOperationEnum.FormatChange5, null);
				cp.Invalidate();
				didColorChange = true;
			}
		}

		/// <summary>
		/// Labels that are not selectable are skipped. On each of the others, only the attributes
		/// the dialog flags as changed are written. Returns true only if some flag was set and at
		/// least one selectable label was present.
		/// </summary>
		private bool SetFontAttributes(ArrayList al)
		{
			bool labelChanged = false;
			
			foreach (IWizLabel lab in al)
			{
				if (!lab.IsSelectable)
					continue;

				if (dialog.ColorChanged)
				{
					labelChanged = true;
					lab.SetColor(dialog.Color);
				}

				if (dialog.FontSizeChanged)
				{
					labelChanged = true;
					lab.SetFontSize(dialog.FontSizeInPoints);
				}

				if (dialog.FontStyleChanged)
				{
					labelChanged = true;
					// All four style flags are cleared first, so the final style replaces the old
					// one rather than merging with it. For example, a bold label set to italic
					// ends up italic only.
					lab.RemoveFontStyle(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
					lab.AddFontStyle(dialog.FinalFontStyle);
				}

				if (dialog.WesternFontFamilyChanged)
				{
					labelChanged = true;
					lab.SetFontFamily(dialog.SelectedWesternFontFamily);
				}
				if (dialog.AsianFontFamilyChanged)
				{
					labelChanged = true;
					lab.SetCJKVFontFamily(dialog.SelectedAsianFontFamily);
				}
			}
			return labelChanged;
		}
		#endregion
	}
}
