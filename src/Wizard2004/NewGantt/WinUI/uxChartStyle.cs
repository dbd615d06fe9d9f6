/*
 * Keeps a panel of color pickers, paired "auto" check boxes and a line-width editor in step with
 * the chart's appearance settings. SetChartPolicy copies the current values from appearances into
 * the controls. After that, each user edit writes back to appearances, and each one ends by
 * calling OnValueChanged. Picking a color or width sets the matching custom flag and unchecks its
 * auto box. Checking an auto box clears the flag and reloads the picker from appearances. The
 * shared initializing flag blocks the events raised by these programmatic updates, so handlers do
 * not trigger one another.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004;
namespace NewGantt.WinUI
{
	public partial class uxChartStyle : Wizard2004.TaskPane.BaseGanttValueChangedControl
	{
		/// <summary>
		/// Color pickers share one handler and auto boxes share another; both pick the setting by
		/// comparing sender, so a new picker needs a subscription here and a branch in its handler,
		/// or its edits update nothing but still raise OnValueChanged.
		/// </summary>
		public uxChartStyle()
		{
			// Must run before the subscriptions below, since it creates the controls they
			// reference.
			InitializeComponent();
			uxHeader.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTask.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxBorder.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTimeShading.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTaskShading.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTaskSeparators.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTimeShading.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTimeSeparators.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxTaskUnderline.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
			uxHeaderAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTaskAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxBorderAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTimeShadingAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTaskShadingAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTaskSeparatorsAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTimeShadingAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTimeSeparatorsAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxTaskUnderlineAuto.EditValueChanged += new EventHandler(uxColorAuto_ValueChanged);
			uxBorderWidth.EditValueChanged += new EventHandler(uxBorderWidth_EditValueChanged);
			uxBorderWidthAuto.EditValueChanged += new EventHandler(uxBorderWidthAuto_EditValueChanged);
		}

		/// <summary>
		/// The cast uses as, so a policy of another type leaves chartPolicy null; the method
		/// returns true in every case.
		/// </summary>
		public override bool SetChartPolicy(IChartPolicyBase cp)
		{
			chartPolicy = cp as AbsoluteGantChartPolicy_New;
			// While set, the assignments below raise change events that the handlers drop, so
			// loading values neither marks them custom nor reports a change.
			initializing = true;
			uxHeader.Color = appearances.Header.BackColor;
			// An auto box is checked exactly when the matching custom flag is false.
			uxHeaderAuto.Checked = !appearances.Header.BackColorIsCustom;
            uxTask.Color = appearances.Task.BackColor;
            uxTaskAuto.Checked = !appearances.Task.BackColorIsCustom; 
            uxBorder.Color = appearances.Chart.BorderColor;
			uxBorderAuto.Checked = !appearances.Chart.IsBorderColorCustom;
			uxTaskShading.Color = appearances.TaskZebra.BackColor;
			uxTaskShadingAuto.Checked = !appearances.TaskZebra.BackColorIsCustom;
			uxTaskSeparators.Color = appearances.TaskZebra.BorderColor;
			uxTaskSeparatorsAuto.Checked = !appearances.TaskZebra.IsBorderColorCustom;
			uxTaskUnderline.Color = appearances.Task.BorderColor;
			uxTaskUnderlineAuto.Checked = !appearances.Task.IsBorderColorCustom;
			// Width is read from ChartLinesWidth, while its auto state comes from
			// Chart.IsBorderWidthCustom.
			uxBorderWidth.EditValue = appearances.ChartLinesWidth;
			uxBorderWidthAuto.Checked = !appearances.Chart.IsBorderWidthCustom;
			uxTimeShading.Color = appearances.PeriodZebra.BackColor;
			uxTimeShadingAuto.Checked = !appearances.PeriodZebra.BackColorIsCustom;
			uxTimeSeparators.Color = appearances.PeriodZebra.BorderColor;
			uxTimeSeparatorsAuto.Checked = !appearances.PeriodZebra.IsBorderColorCustom;
			initializing = false;
			return true;
		}

		#region Events

		void uxColor_ValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			// Held during the update so that unchecking the auto box below returns early in
			// uxColorAuto_ValueChanged instead of flipping the custom flag back; e.g. picking a
			// color in uxHeader sets Header.BackColor, sets BackColorIsCustom to true and leaves
			// uxHeaderAuto unchecked.
			initializing = true;
			if (sender == uxTimeShading)
			{
                appearances.PeriodZebra.BackColor = uxTimeShading.Color;
				appearances.PeriodZebra.BackColorIsCustom = true;
				uxTimeShadingAuto.Checked = false;
			} else if (sender == uxTimeSeparators)
			{
                appearances.PeriodZebra.BorderColor = uxTimeSeparators.Color;
				appearances.PeriodZebra.IsBorderColorCustom = true;
				uxTimeSeparatorsAuto.Checked = false;
			} else if (sender == uxTaskShading)
			{
                appearances.TaskZebra.BackColor = uxTaskShading.Color;
				appearances.TaskZebra.BackColorIsCustom = true;
				uxTaskShadingAuto.Checked = false;
			} else if (sender == uxTaskSeparators)
			{
                appearances.TaskZebra.BorderColor = uxTaskSeparators.Color;
				appearances.TaskZebra.IsBorderColorCustom = true;
				uxTaskSeparatorsAuto.Checked = false;
			} else if (sender == uxHeader)
			{
                appearances.Header.BackColor = uxHeader.Color;
				appearances.Header.BackColorIsCustom = true;
				uxHeaderAuto.Checked = false;
			} else if (sender == uxTask)
			{
                appearances.Task.BackColor = uxTask.Color;
				appearances.Task.BackColorIsCustom = true;
				uxTaskAuto.Checked = false;
			} else if (sender == uxBorder)
			{
                appearances.Chart.BorderColor = uxBorder.Color;
				appearances.Chart.IsBorderColorCustom = true;
				uxBorderAuto.Checked = false;
			} else if (sender == uxTaskUnderline)
			{
                appearances.Task.BorderColor = uxTaskUnderline.Color;
				appearances.Task.IsBorderColorCustom = true;
				uxTaskUnderlineAuto.Checked = false;
			}
			initializing = false;
			// Runs after the flag is cleared, once appearances already holds the new value.
			OnValueChanged();
		}

		/// <summary>
		/// Checking an auto box sets the custom flag to false, and unchecking sets it to true; the
		/// picker then shows whatever color appearances reports after that change, and setting it
		/// does not re-enter uxColor_ValueChanged because the flag is held.
		/// </summary>
		private void uxColorAuto_ValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			initializing = true;
			if (sender == uxTimeShadingAuto)
			{
                appearances.PeriodZebra.BackColorIsCustom = !uxTimeShadingAuto.Checked;
                uxTimeShading.Color = appearances.PeriodZebra.BackColor;
			} else if (sender == uxTimeSeparatorsAuto)
			{
                appearances.PeriodZebra.IsBorderColorCustom = !uxTimeSeparatorsAuto.Checked;
                uxTimeSeparators.Color = appearances.PeriodZebra.BorderColor;
			} else if (sender == uxTaskShadingAuto)
			{
                appearances.TaskZebra.BackColorIsCustom = !uxTaskShadingAuto.Checked;
                uxTaskShading.Color = appearances.TaskZebra.BackColor;
			} else if (sender == uxTaskSeparatorsAuto)
			{
                appearances.TaskZebra.IsBorderColorCustom = !uxTaskSeparatorsAuto.Checked;
                uxTaskSeparators.Color = appearances.TaskZebra.BorderColor;
			} else if (sender == uxHeaderAuto)
			{
                appearances.Header.BackColorIsCustom = !uxHeaderAuto.Checked;
                uxHeader.Color = appearances.Header.BackColor;
			} else if (sender == uxTaskAuto)
			{
                appearances.Task.BackColorIsCustom = !uxTaskAuto.Checked;
                uxTask.Color = appearances.Task.BackColor;
			} else if (sender == uxBorderAuto)
			{
                appearances.Chart.IsBorderColorCustom = !uxBorderAuto.Checked;
                uxBorder.Color = appearances.Chart.BorderColor;
			} else if (sender == uxTaskUnderlineAuto)
			{
                appearances.Task.IsBorderColorCustom = !uxTaskUnderlineAuto.Checked;
                uxTaskUnderline.Color = appearances.Task.BorderColor;
			}
			initializing = false;
			OnValueChanged();
		}

		private void uxBorderWidth_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			initializing = true;
			// Per the designer settings, the editor ranges from 0.1 to 20 in steps of 0.25; the
			// decimal value is stored as a float.
			appearances.ChartLinesWidth = (float)uxBorderWidth.Value;
			appearances.Chart.IsBorderWidthCustom = true;
			// Unchecking here returns early in uxBorderWidthAuto_EditValueChanged, so
			// IsBorderWidthCustom stays true.
			uxBorderWidthAuto.Checked = false;
			initializing = false;
			OnValueChanged();
		}

		private void uxBorderWidthAuto_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			initializing = true;
			// Only the flag changes; ChartLinesWidth and the editor keep their current value.
			appearances.Chart.IsBorderWidthCustom = !uxBorderWidthAuto.Checked;
			initializing = false;
			OnValueChanged();
		}

		#endregion // Events

	}
}
