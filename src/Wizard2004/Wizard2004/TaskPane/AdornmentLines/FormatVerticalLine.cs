namespace Wizard2004.TaskPane.AdornmentLines
{
  using Wizard2004;
  using Wizard2004.TaskPane;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// this class is constructed for each individual bar segment and represents the data to be snuggled inside the combobox on the selection line formatting
  /// </summary>
  public struct BarSegmentComboValues
  {
    public DataPointSegment segment;
    public int barColumnIndex;
    public int segIndexInsideBar;

    /// <summary>
    /// used by the combobox to display the right values in its list items
    /// </summary>
    /// <returns></returns>
    override public string ToString()
    {
      // Shown in the combobox list as "<bar name>.<series name>", for example "Q1.Sales"; segment
      // must be set before display.
      return (segment).Bar.Name + "."+ (segment).Series.Name;
    }
  }

  /// <summary>
  /// control that formats one individual vertical (selection) line.
  /// </summary>
  public class FormatVerticalLine : BaseTaskPaneControl, IChartEditorTaskPaneControl
  {
    protected override UndoOperationEnum UndoOperation { get { return UndoOperationEnum.ChangeVerticalLine; } }

    /// <summary>
    /// Returns true only when a vertical line is selected and loaded into the controls.
    /// </summary>
    public bool SetChartPolicy(object cp, TaskPaneEnum pane)
    {
      chartPolicy = cp as IChartPolicy;
      // Policies without vertical lines cannot be formatted here, so the pane is not shown.
      if (!(chartPolicy is IVerticalLines))
        return false;
      // Without a selected line the pane is not hot and _line keeps its earlier value.
      if ((chartPolicy as IVerticalLines).SelectedVerticalLine == null)        // do we have some vertical line selected - That should always be so for this hot pane!
        return false;

      _line = (chartPolicy as IVerticalLines).SelectedVerticalLine;
      // Raised while the sub-controls are filled from the line so their ValueChanged handlers
      // return early and do not write back, save or recalculate.
      _intenalCallFlag = true;
      lineAppearance.InitLineAppearance(_line );
      labelDisplay.InitLineLabelDisplay(_line, true);
      labelDisplay.TitleInLabel = _line.Label.Visible;
      _intenalCallFlag = false;

      return true;      // we are a "hot" pane
    } //SetChartPolicy

    private void lineAppearance_Load(object b, EventArgs c)
    {
    }

    private void lineAppearance_ValueChanged(object b, EventArgs c)
    {
      if (_intenalCallFlag)
        return;
      // All three appearance values are copied on any single change, so the line always matches
      // the whole control.
      _line.LineWidth = lineAppearance.LineWidth;
      _line.Color = lineAppearance.LineColor;
      _line.LineDashStyle = lineAppearance.LineStyle;
      // The line stays selected so the pane remains bound to it after recalculation.
      _line.Selected = true;
      SaveAndRecalculate();
    }

    private void labelDisplay_ValueChanged(object b, EventArgs c)
    {
      if (_intenalCallFlag)
        return;
      _line.Title = labelDisplay.LabelTitle;
      _line.Selected = true;
      // Visibility follows the label checkbox; the title is stored even while hidden.
      _line.Label.Visible = labelDisplay.TitleInLabel;
      SaveAndRecalculate();
    }

    private void labelDisplay_Load(object b, EventArgs c)
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    } //Dispose

    /// <summary>
    /// WFC generated method
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormatVerticalLine));
      this.labelDisplay = new LineLabelDisplay();
      this.lineAppearanceAboveBelow = new LineAppearance();
      this.lineAppearance = new LineAppearance();
      this.SuspendLayout();
      // 
      // labelDisplay
      // 
      resources.ApplyResources(this.labelDisplay, "labelDisplay");
      this.labelDisplay.Name = "labelDisplay";
      this.labelDisplay.TitleInLabel = false;
      this.labelDisplay.ValueChanged += new EventHandler<EventArgs>(this.labelDisplay_ValueChanged);
      this.labelDisplay.Load += new EventHandler(this.labelDisplay_Load);
      // 
      // lineAppearanceAboveBelow
      // 
      resources.ApplyResources(this.lineAppearanceAboveBelow, "lineAppearanceAboveBelow");
      this.lineAppearanceAboveBelow.Name = "lineAppearanceAboveBelow";
      // 
      // lineAppearance
      // 
      resources.ApplyResources(this.lineAppearance, "lineAppearance");
      this.lineAppearance.Name = "lineAppearance";
      this.lineAppearance.ValueChanged += new EventHandler<EventArgs>(this.lineAppearance_ValueChanged);
      this.lineAppearance.Load += new EventHandler(this.lineAppearance_Load);
      // 
      // FormatVerticalLine
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lineAppearance);
      this.Controls.Add(this.lineAppearanceAboveBelow);
      this.Controls.Add(this.labelDisplay);
      this.Name = "FormatVerticalLine";
      this.ResumeLayout(false);
      this.PerformLayout();
    } //InitializeComponent

    #region fields

    VerticalLine _line;
    CategoricalAxis _categoryAxis;
    bool _intenalCallFlag; // True while setting data from code rather than the user
    private System.ComponentModel.IContainer components;
    private LineLabelDisplay labelDisplay;
    private LineAppearance lineAppearance;
    private LineAppearance lineAppearanceAboveBelow;



    #endregion fields
  } //Class FormatVerticalLine
} //Namespace Wizard2004.TaskPane
