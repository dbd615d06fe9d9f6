/*
 * Binds a shading settings panel to the chart model: three level rows of separator and shade check
 * boxes write to chartPolicy.TasksListArea.Levels[1..3], and three colour rows write to
 * appearances.TaskZebra and appearances.Task. SetControls copies the model into the controls, and
 * each event handler copies one control back and then calls OnChanged. The handlers share the init
 * flag: while it is true they return without touching the model. The colour handlers raise init
 * themselves around their own control writes, so that each user edit updates the model exactly
 * once.
 */
#region Using directives

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace NewGantt.WinUI
{
	//--------------------------------------------------------------------------
	/// <summary>Draws details about the area containing the tasks</summary>
	public partial class _ucTasksAreaShadings: GanttUserControlBase
	{
		//----------------------------------------------------------------------
		/// <summary>Provides the information whether the task shading options are shown or not</summary>
		public bool ShowSeparatorsOptions
		{
			// Only the level-1 label is read, which gives the right answer as long as the setter
			// keeps all nine level controls in step.
			get { return uxLevel1Label.Visible; }
			set
			{
				// The chained assignment gives all nine level controls (a label, a separator box
				// and a shade box for each of three levels) the same visibility. The header label
				// labelControl3 and the colour table are not affected.
				uxLevel1Label.Visible =
					uxLevel1Sep.Visible =
						uxLevel1Shade.Visible =
							uxLevel2Label.Visible =
								uxLevel2Sep.Visible =
									uxLevel2Shade.Visible =
										uxLevel3Label.Visible =
											uxLevel3Sep.Visible =
												uxLevel3Shade.Visible =
													value;
			}
		}

		//----------------------------------------------------------------------
		/// <summary>Provides the information whether the color options are shown or not</summary>
		public bool ShowColorsOptions
		{
			get { return uxColorOptions.Visible; }
			// This hides or shows the whole colour table, including its labels, pickers and Auto
			// boxes.
			set { uxColorOptions.Visible = value; }
		}

		//----------------------------------------------------------------------
		/// <summary>Constructor</summary>
		public _ucTasksAreaShadings()
		{
			InitializeComponent();
		}

		//----------------------------------------------------------------------
		/// <summary>Init controls</summary>
		protected override void SetControls()
		{
			// Levels are read at indexes 1, 2 and 3, matching rows 1 to 3 of uxT1. Each level's
			// two flags map to its separator box and its shade box.
			uxLevel1Sep.Checked = chartPolicy.TasksListArea.Levels[1].ShowSeparators;
			uxLevel1Shade.Checked = chartPolicy.TasksListArea.Levels[1].ShowZebra;
			uxLevel2Sep.Checked = chartPolicy.TasksListArea.Levels[2].ShowSeparators;
			uxLevel2Shade.Checked = chartPolicy.TasksListArea.Levels[2].ShowZebra;
			uxLevel3Sep.Checked = chartPolicy.TasksListArea.Levels[3].ShowSeparators;
			uxLevel3Shade.Checked = chartPolicy.TasksListArea.Levels[3].ShowZebra;

			uxSeparators.Color = appearances.TaskZebra.BorderColor;
			// Each Auto box shows the inverse of its custom flag, so a checked Auto box means no
			// custom colour is in use.
			uxSeparatorsAuto.Checked = !appearances.TaskZebra.IsBorderColorCustom;

			uxZebra.Color = appearances.TaskZebra.BackColor;
			uxZebraAuto.Checked = !appearances.TaskZebra.BackColorIsCustom;

			uxUnderline.Color = appearances.Task.BorderColor;
			uxUnderlineAuto.Checked = !appearances.Task.IsBorderColorCustom;
		}

		//----------------------------------------------------------------------
		/// <summary>Action for uxLevel1 controls</summary>
		private void uxLevel1Sep_CheckedChanged(object sender, EventArgs e)
		{
			// While init is true, for example while the controls are being loaded, a checkbox
			// change is not written back to the policy and OnChanged is not raised.
			if (init) return;
			chartPolicy.TasksListArea.Levels[1].ShowSeparators = uxLevel1Sep.Checked;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for uxLevel1 controls</summary>
		private void uxLevel1Shade_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			chartPolicy.TasksListArea.Levels[1].ShowZebra = uxLevel1Shade.Checked;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for uxLevel2 controls</summary>
		private void uxLevel2Sep_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			chartPolicy.TasksListArea.Levels[2].ShowSeparators = uxLevel2Sep.Checked;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for uxLevel2 controls</summary>
		private void uxLevel2Shade_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			chartPolicy.TasksListArea.Levels[2].ShowZebra = uxLevel2Shade.Checked;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for uxLevel3 controls</summary>
		private void uxLevel3Sep_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			chartPolicy.TasksListArea.Levels[3].ShowSeparators = uxLevel3Sep.Checked;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for uxLevel3 controls</summary>
		private void uxLevel3Shade_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			chartPolicy.TasksListArea.Levels[3].ShowZebra = uxLevel3Shade.Checked;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for separators color</summary>
		private void uxSeparatorsAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			// With init set, any event raised by the picker write below returns early. The picker
			// handler would otherwise set the custom flag back to true.
			init = true;
			appearances.TaskZebra.IsBorderColorCustom = !uxSeparatorsAuto.Checked;
			// The picker is refreshed from the model, so it shows whichever BorderColor
			// appearances reports after the custom flag changes.
			uxSeparators.Color = appearances.TaskZebra.BorderColor;
			init = false;
			// OnChanged runs only after init is cleared, once per user action.
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for zebra color</summary>
		private void uxZebraAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			init = true;
			appearances.TaskZebra.BackColorIsCustom = !uxZebraAuto.Checked;
			// As with the separators, the zebra picker is refreshed from BackColor once
			// BackColorIsCustom has changed.
			uxZebra.Color = appearances.TaskZebra.BackColor;
			init = false;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for task underline</summary>
		private void uxUnderlineAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (init) return;
			init = true;
			appearances.Task.IsBorderColorCustom = !uxUnderlineAuto.Checked;
			uxUnderline.Color = appearances.Task.BorderColor;
			init = false;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for separators color</summary>
		private void uxSeparators_ValueChanged(object sender, EventArgs e)
		{
			if (init) return;
			init = true;
			// Picking a colour always makes it custom. For example, picking red sets BorderColor
			// to red and IsBorderColorCustom to true, then clears the Auto box.
			appearances.TaskZebra.BorderColor = uxSeparators.Color;
			appearances.TaskZebra.IsBorderColorCustom = true;
			// Clearing the Auto box raises uxSeparatorsAuto_CheckedChanged, which returns early
			// because init is true. The custom flag therefore stays true.
			uxSeparatorsAuto.Checked = false;
			init = false;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for zebra color</summary>
		private void uxZebra_ValueChanged(object sender, EventArgs e)
		{
			if (init) return;
			init = true;
			// The same order applies here: store the colour, mark it custom, then clear the Auto
			// box while init is still set.
			appearances.TaskZebra.BackColor = uxZebra.Color;
			appearances.TaskZebra.BackColorIsCustom = true;
			uxZebraAuto.Checked = false;
			init = false;
			OnChanged();
		}

		//----------------------------------------------------------------------
		/// <summary>Action for task underline</summary>
		private void uxUnderline_ValueChanged(object sender, EventArgs e)
		{
			if (init) return;
			init = true;
			// The task border colour used for the underline follows the same pattern, with
			// appearances.Task in place of TaskZebra.
			appearances.Task.BorderColor = uxUnderline.Color;
			appearances.Task.IsBorderColorCustom = true;
			uxUnderlineAuto.Checked = false;
			init = false;
			OnChanged();
		}
	}
}
