/*
 * Shows and edits the task-list settings of a Gantt chart: SetControls copies values from
 * chartPolicy and appearances into the editors, and each change handler writes one editor back and
 * then calls OnChanged. The shared init flag is a re-entrancy guard: while it is true every
 * handler returns at once, so values the code itself assigns to controls are not written back as
 * user edits. The Show* properties hide or show whole groups of rows.
 */
using System;
using System.Windows.Forms;
using RenreTra;

namespace NewGantt.WinUI
{
  public partial class _ucTasksListAreaSettings : GanttUserControlBase
  {
    /// <summary>
    /// The getter reads only the label, so it mirrors the setter only while nothing else changes
    /// the editor's visibility on its own.
    /// </summary>
    public bool ShowStyleOptions
    {
      get { return uxStyleLabel.Visible; }
      set { uxStyle.Visible = uxStyleLabel.Visible = value; }
    }
    public bool ShowHeaderOptions
    {
      get { return uxHeaderLabel.Visible; }
      set { uxHeader.Visible = uxHeaderLabel.Visible = value; }
    }
    public bool ShowSeparatorsOptions
    {
      // Reports only the level 1 label, standing in for all eleven controls the setter changes.
      get { return uxLevel1Label.Visible; }
      set
      {
        uxHeaderSep.Visible = uxHeaderShade.Visible = uxLevel1Label.Visible = uxLevel1Sep.Visible = uxLevel1Shade.Visible = uxLevel2Label.Visible = uxLevel2Sep.Visible =
          uxLevel2Shade.Visible = uxLevel3Label.Visible = uxLevel3Sep.Visible = uxLevel3Shade.Visible = value;
      }
    }
    public bool ShowColorsOptions
    {
      get { return uxSeparatorsLabel.Visible; }
      set
      {
        uxSeparatorsLabel.Visible = uxSeparators.Visible = uxSeparatorsAuto.Visible = uxZebraLabel.Visible = uxZebra.Visible
          = uxZebraAuto.Visible = uxUnderlineLabel.Visible = uxUnderline.Visible = uxUnderlineAuto.Visible = value;
      }
    }

    public _ucTasksListAreaSettings()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because the style controls exist only after it runs; the
      // style row starts hidden.
      ShowStyleOptions = false;
    }

    protected override void SetControls()
    {
      // Maps FirstBulletedLevel to a style item: 1 gives item 0, 2 gives item 1, any other value
      // (for example 0 or 3) gives item 2.
      if (chartPolicy.TasksListArea.FirstBulletedLevel != 1 && chartPolicy.TasksListArea.FirstBulletedLevel != 2) uxStyle.SelectedIndex = 2;
      else if (chartPolicy.TasksListArea.FirstBulletedLevel == 1) uxStyle.SelectedIndex = 0;
      else if (chartPolicy.TasksListArea.FirstBulletedLevel == 2) uxStyle.SelectedIndex = 1;
      // The cast assumes the three header items are listed in the same order as the numeric values
      // of TaskColumnHeaderStyle.
      uxHeader.SelectedIndex = (int)chartPolicy.TasksHeader.Style;

      // Levels are read by index 1 to 3 only, matching the three level rows of the grid.
      uxLevel1Sep.Checked = chartPolicy.TasksListArea.Levels[1].ShowSeparators;
      uxLevel1Shade.Checked = chartPolicy.TasksListArea.Levels[1].ShowZebra;
      uxLevel2Sep.Checked = chartPolicy.TasksListArea.Levels[2].ShowSeparators;
      uxLevel2Shade.Checked = chartPolicy.TasksListArea.Levels[2].ShowZebra;
      uxLevel3Sep.Checked = chartPolicy.TasksListArea.Levels[3].ShowSeparators;
      uxLevel3Shade.Checked = chartPolicy.TasksListArea.Levels[3].ShowZebra;

      uxSeparators.Color = appearances.TaskZebra.BorderColor;
      // An Auto box is checked exactly when the appearance color is not custom.
      uxSeparatorsAuto.Checked = !appearances.TaskZebra.IsBorderColorCustom;
      uxZebra.Color = appearances.TaskZebra.BackColor;
      uxZebraAuto.Checked = !appearances.TaskZebra.BackColorIsCustom;
      uxUnderline.Color = appearances.Task.BorderColor;
      uxUnderlineAuto.Checked = !appearances.Task.IsBorderColorCustom;
    }

    #region Change

    private void uxStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (init) return;
      // Item indexes match the mapping in SetControls: 0 Bulleted, 1 ManagedSummary, 2 Layered.
      // With no item selected (-1) no style is applied, yet OnChanged still runs.
      if (uxStyle.SelectedIndex == 0) chartPolicy.TasksListArea.UpdateTaskStyle(TasksListAreaLevelFormatStyle.Bulleted);
      else if (uxStyle.SelectedIndex == 2) chartPolicy.TasksListArea.UpdateTaskStyle(TasksListAreaLevelFormatStyle.Layered);
      else if (uxStyle.SelectedIndex == 1) chartPolicy.TasksListArea.UpdateTaskStyle(TasksListAreaLevelFormatStyle.ManagedSummary);
      OnChanged();
    }

    private void uxHeader_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksHeader.Style = (TaskColumnHeaderStyle)uxHeader.SelectedIndex;
      OnChanged();
    }

    private void uxLevel1Sep_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksListArea.Levels[1].ShowSeparators = uxLevel1Sep.Checked;
      OnChanged();
    }

    private void uxLevel1Shade_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksListArea.Levels[1].ShowZebra = uxLevel1Shade.Checked;
      OnChanged();
    }

    private void uxLevel2Sep_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksListArea.Levels[2].ShowSeparators = uxLevel2Sep.Checked;
      OnChanged();
    }

    private void uxLevel2Shade_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksListArea.Levels[2].ShowZebra = uxLevel2Shade.Checked;
      OnChanged();
    }

    private void uxLevel3Sep_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksListArea.Levels[3].ShowSeparators = uxLevel3Sep.Checked;
      OnChanged();
    }

    private void uxLevel3Shade_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      chartPolicy.TasksListArea.Levels[3].ShowZebra = uxLevel3Shade.Checked;
      OnChanged();
    }

    private void uxSeparatorsAuto_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      // init stays true while the color editor is refreshed, so if that assignment raises
      // ValueChanged, its handler returns early instead of marking the color custom again.
      init = true;
      appearances.TaskZebra.IsBorderColorCustom = !uxSeparatorsAuto.Checked;
      // Reads the color back from the appearance, so the editor shows the color the appearance now
      // reports after the custom flag changed.
      uxSeparators.Color = appearances.TaskZebra.BorderColor;
      init = false;
      OnChanged();
    }

    private void uxZebraAuto_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      init = true;
      appearances.TaskZebra.BackColorIsCustom = !uxZebraAuto.Checked;
      uxZebra.Color = appearances.TaskZebra.BackColor;
      init = false;
      OnChanged();
    }

    private void uxUnderlineAuto_CheckedChanged(object sender, EventArgs e)
    {
      if (init) return;
      init = true;
      appearances.Task.IsBorderColorCustom = !uxUnderlineAuto.Checked;
      uxUnderline.Color = appearances.Task.BorderColor;
      init = false;
      OnChanged();
    }

    private void uxSeparators_ValueChanged(object sender, EventArgs e)
    {
      if (init) return;
      // Guards the Auto box update below: without it uxSeparatorsAuto_CheckedChanged would run and
      // set IsBorderColorCustom back to false.
      init = true;
      appearances.TaskZebra.BorderColor = uxSeparators.Color;
      // Choosing a color always makes it custom, so the Auto box is cleared to match.
      appearances.TaskZebra.IsBorderColorCustom = true;
      uxSeparatorsAuto.Checked = false;
      init = false;
      OnChanged();
    }

    private void uxZebra_ValueChanged(object sender, EventArgs e)
    {
      if (init) return;
      init = true;
      appearances.TaskZebra.BackColor = uxZebra.Color;
      // Same order as the separator handler: store the color, mark it custom, then clear Auto
      // while init blocks its handler.
      appearances.TaskZebra.BackColorIsCustom = true;
      uxZebraAuto.Checked = false;
      init = false;
      OnChanged();
    }

    private void uxUnderline_ValueChanged(object sender, EventArgs e)
    {
      if (init) return;
      init = true;
      appearances.Task.BorderColor = uxUnderline.Color;
      // The underline color lives on the Task appearance, not TaskZebra, but keeps the same custom
      // and Auto pairing.
      appearances.Task.IsBorderColorCustom = true;
      uxUnderlineAuto.Checked = false;
      init = false;
      OnChanged();
    }
    #endregion Change
  }
}
