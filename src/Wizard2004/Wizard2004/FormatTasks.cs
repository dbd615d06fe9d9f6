/*
 * Lets the user restyle a Gantt workflow's tasks, milestones and time lines across three tabs,
 * each built around a style grid. On load the grids get their headers, the workflow's task
 * occurrences are split into time lines and milestones and loaded, and the marker or time line tab
 * is removed when its grid is empty. Selecting a row hands that item's style to the matching style
 * control. Edits raised by that control are applied to every selected row, each found again by
 * matching the row key against every occurrence's ToString. Task shading can be toggled per row,
 * for all tasks, or for the tasks in one calendar column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Wizard2004.Controls;

namespace Wizard2004
{
    public class FormatTasks : Wizard2004.WizardFormatDialog
    {
        #region private fields
        /// <summary>
        /// Source of every task and occurrence shown here; each lookup walks workflow.Tasks.Values,
        /// so its contents decide which object a grid row key resolves to.
        /// </summary>
        private IGanttChartPolicy workflow;
        private System.Windows.Forms.GroupBox BarGroup;
        private System.Windows.Forms.TabPage TimeLineTab;
        private System.Windows.Forms.TabPage MarkerTab;
        private Wizard2004.Controls.MarkerStyleCtrl milestoneMarker;
        private System.Windows.Forms.Panel panel;
        private TimeLineStyleCtrl linePanel;
        private Wizard2004.Controls.StyleGridCtrl TimeLineGrid;
        private System.Windows.Forms.TabPage BarTab;
        private Wizard2004.Controls.StyleGridCtrl MilestoneGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button DeSelectAllButton;
        private System.Windows.Forms.Button SelectAllButton;
        private System.Windows.Forms.Button WizButton;
        private System.Windows.Forms.Button CActiveVewButton;
        private System.Windows.Forms.Button PreferredButton;
        private System.Windows.Forms.Button TodayButton;
        private System.Windows.Forms.Label CalendarTypeLabel;
        private Wizard2004.Controls.StyleGridCtrl TaskGrid;
        private System.ComponentModel.Container components = null;
        #endregion

        #region private
        /// <summary>
        /// Sets the header captions of the three grids from Resources. The first captions, Auto and
        /// Shade, line up with what the ItemCheck handlers change: AutoStyle for occurrences and
        /// shading for tasks.
        /// </summary>
        private void Init()
        {
            TimeLineGrid.InitHeader(Resources.Auto, Resources.TimeLine1, true);
            MilestoneGrid.InitHeader(Resources.Auto, Resources.Milestone, true);

            TaskGrid.InitHeader(Resources.Shade, Resources.Task, false);
        }
        /// <summary>
        /// Fills all three grids from the workflow. Each occurrence of each task lands in exactly
        /// one list: a WizTimeLine goes to the time line grid and any other kind goes to the
        /// milestone grid.
        /// </summary>
        private void PopulateControls()
        {
            ArrayList milestones = new ArrayList();
            ArrayList timelines = new ArrayList();


            foreach (WizTask task in workflow.Tasks.Values)
            {
                foreach (IWizOccurence occ in task.Occurrences.Values)
                {
                    if (occ is WizTimeLine)
                        timelines.Add(occ);
                    else
                        milestones.Add(occ);
                }
            }
            TimeLineGrid.RefreshTimeLineData(timelines);
            MilestoneGrid.RefreshMilestoneData(milestones);
            TaskGrid.RefreshTaskData(workflow.Tasks.Values);
        }
        #region Dispose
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
        }
        #endregion

        #region Designed Generated Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatTasks));
            this.BarTab = new System.Windows.Forms.TabPage();
            this.BarGroup = new System.Windows.Forms.GroupBox();
            this.TaskGrid = new Wizard2004.Controls.StyleGridCtrl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CalendarTypeLabel = new System.Windows.Forms.Label();
            this.WizButton = new System.Windows.Forms.Button();
            this.SelectAllButton = new System.Windows.Forms.Button();
            this.DeSelectAllButton = new System.Windows.Forms.Button();
            this.CActiveVewButton = new System.Windows.Forms.Button();
            this.PreferredButton = new System.Windows.Forms.Button();
            this.TodayButton = new System.Windows.Forms.Button();
            this.TimeLineTab = new System.Windows.Forms.TabPage();
            this.TimeLineGrid = new Wizard2004.Controls.StyleGridCtrl();
            this.panel = new System.Windows.Forms.Panel();
            this.linePanel = new TimeLineStyleCtrl();
            this.MarkerTab = new System.Windows.Forms.TabPage();
            this.MilestoneGrid = new Wizard2004.Controls.StyleGridCtrl();
            this.milestoneMarker = new Wizard2004.Controls.MarkerStyleCtrl();
            this.tabControl.SuspendLayout();
            this.BarTab.SuspendLayout();
            this.BarGroup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TimeLineTab.SuspendLayout();
            this.panel.SuspendLayout();
            this.MarkerTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.BarTab);
            this.tabControl.Controls.Add(this.TimeLineTab);
            this.tabControl.Controls.Add(this.MarkerTab);
            resources.ApplyResources(this.tabControl, "tabControl");
            // 
            // BarTab
            // 
            this.BarTab.Controls.Add(this.BarGroup);
            resources.ApplyResources(this.BarTab, "TaskTab");
            this.BarTab.Name = "TaskTab";
            // 
            // BarGroup
            // 
            resources.ApplyResources(this.BarGroup, "TaskGroup");
            this.BarGroup.Controls.Add(this.TaskGrid);
            this.BarGroup.Controls.Add(this.panel1);
            this.BarGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BarGroup.Name = "BarGroup";
            this.BarGroup.TabStop = false;
            // 
            // TaskGrid
            // 
            resources.ApplyResources(this.TaskGrid, "TaskGrid");
            this.TaskGrid.Name = "TaskGrid";
            this.TaskGrid.PreviewBackcolor = System.Drawing.Color.White;
            this.TaskGrid.ItemCheck += new Wizard2004.Controls.StyleGridCtrl.ItemCheckHandler(this.TaskGrid_ItemCheck);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CalendarTypeLabel);
            this.panel1.Controls.Add(this.WizButton);
            this.panel1.Controls.Add(this.SelectAllButton);
            this.panel1.Controls.Add(this.DeSelectAllButton);
            this.panel1.Controls.Add(this.CActiveVewButton);
            this.panel1.Controls.Add(this.PreferredButton);
            this.panel1.Controls.Add(this.TodayButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // CalendarTypeLabel
            // 
            resources.ApplyResources(this.CalendarTypeLabel, "CalendarTypeLabel");
            this.CalendarTypeLabel.Name = "CalendarTypeLabel";
            // 
            // WizButton
            // 
            resources.ApplyResources(this.WizButton, "WizButton");
            this.WizButton.Name = "WizButton";
            this.WizButton.Click += new System.EventHandler(this.WizButton_Click);
            // 
            // SelectAllButton
            // 
            resources.ApplyResources(this.SelectAllButton, "SelectAllButton");
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // DeSelectAllButton
            // 
            resources.ApplyResources(this.DeSelectAllButton, "DeSelectAllButton");
            this.DeSelectAllButton.Name = "DeSelectAllButton";
            this.DeSelectAllButton.Click += new System.EventHandler(this.DeSelectAllButton_Click);
            // 
            // CActiveVewButton
            // 
            resources.ApplyResources(this.CActiveVewButton, "CActiveVewButton");
            this.CActiveVewButton.Name = "CActiveVewButton";
            this.CActiveVewButton.Click += new System.EventHandler(this.CActiveViewButton_Click);
            // 
            // PreferredButton
            // 
            resources.ApplyResources(this.PreferredButton, "PreferredButton");
            this.PreferredButton.Name = "PreferredButton";
            this.PreferredButton.Click += new System.EventHandler(this.PreferredButton_Click);
            // 
            // TodayButton
            // 
            resources.ApplyResources(this.TodayButton, "TodayButton");
            this.TodayButton.Name = "TodayButton";
            this.TodayButton.Click += new System.EventHandler(this.TodayButton_Click);
            // 
            // TimeLineTab
            // 
            this.TimeLineTab.Controls.Add(this.TimeLineGrid);
            this.TimeLineTab.Controls.Add(this.panel);
            resources.ApplyResources(this.TimeLineTab, "TimeLineTab");
            this.TimeLineTab.Name = "TimeLineTab";
            // 
            // TimeLineGrid
            // 
            resources.ApplyResources(this.TimeLineGrid, "TimeLineGrid");
            this.TimeLineGrid.Name = "TimeLineGrid";
            this.TimeLineGrid.PreviewBackcolor = System.Drawing.Color.White;
            this.TimeLineGrid.SelectedItemChanged += new Wizard2004.Controls.StyleGridCtrl.SelectedItemChangedHandler(this.TimeLineGrid_SelectedItemChanged);
            this.TimeLineGrid.ItemCheck += new Wizard2004.Controls.StyleGridCtrl.ItemCheckHandler(this.TimeLineGrid_ItemCheck);
            this.TimeLineGrid.DrawPreview += new Wizard2004.Controls.StyleGridCtrl.DrawPreviewHandler(this.TimeLineGrid_DrawPreview);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.linePanel);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // linePanel
            // 
            resources.ApplyResources(this.linePanel, "linePanel");
            this.linePanel.Name = "linePanel";
            this.linePanel.TimeLine = null;
            this.linePanel.ColorChanged += new TimeLineStyleCtrl.WizColorEventHandler(this.linePanel_ColorChanged);
            this.linePanel.StartMarkerChanged += new TimeLineStyleCtrl.MarkerStyleEventHandler(this.ConnectorStyle_StartMarkerChanged);
            this.linePanel.EndMarkerChanged += new TimeLineStyleCtrl.MarkerStyleEventHandler(this.ConnectorStyle_EndMarkerChanged);
            this.linePanel.LineChanged += new TimeLineStyleCtrl.LineStyleEventHandler(this.ConnectorStyle_LineChanged);
            // 
            // MarkerTab
            // 
            this.MarkerTab.Controls.Add(this.MilestoneGrid);
            this.MarkerTab.Controls.Add(this.milestoneMarker);
            resources.ApplyResources(this.MarkerTab, "MarkerTab");
            this.MarkerTab.Name = "MarkerTab";
            // 
            // MilestoneGrid
            // 
            resources.ApplyResources(this.MilestoneGrid, "MilestoneGrid");
            this.MilestoneGrid.Name = "MilestoneGrid";
            this.MilestoneGrid.PreviewBackcolor = System.Drawing.Color.White;
            this.MilestoneGrid.SelectedItemChanged += new Wizard2004.Controls.StyleGridCtrl.SelectedItemChangedHandler(this.MilestoneGrid_SelectedItemChanged);
            this.MilestoneGrid.ItemCheck += new Wizard2004.Controls.StyleGridCtrl.ItemCheckHandler(this.MilestoneGrid_ItemCheck);
            this.MilestoneGrid.DrawPreview += new Wizard2004.Controls.StyleGridCtrl.DrawPreviewHandler(this.MilestoneGrid_DrawPreview);
            // 
            // milestoneMarker
            // 
            resources.ApplyResources(this.milestoneMarker, "milestoneMarker");
            this.milestoneMarker.Marker = null;
            this.milestoneMarker.Name = "milestoneMarker";
            this.milestoneMarker.ColorChanged += new Wizard2004.Controls.MarkerStyleCtrl.WizColorEventHandler(this.Marker_ColorChanged);
            this.milestoneMarker.MarkerChanged += new Wizard2004.Controls.MarkerStyleCtrl.MarkerStyleEventHandler(this.Marker_MarkerChanged);
            // 
            // FormatTasks
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormatTasks";
            this.TopMost = false;
            this.Load += new EventHandler(FormatTasks_Load);
            this.tabControl.ResumeLayout(false);
            this.BarTab.ResumeLayout(false);
            this.BarGroup.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.TimeLineTab.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.MarkerTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Order matters here: headers first, then data, then the ItemCount checks, which only mean
        /// something once the grids are filled. For the marker and time line tabs, a grid with no
        /// rows drops its tab; otherwise its style control is initialized and the first row is
        /// selected.
        /// </summary>
        private void FormatTasks_Load(object sender, EventArgs e)
        {

            Init();

            PopulateControls();
            if (MilestoneGrid.ItemCount > 0)
            {
                milestoneMarker.Initialize();
                MilestoneGrid.SetSelection(0);
            }
            else
                tabControl.TabPages.Remove(MarkerTab);
            if (TimeLineGrid.ItemCount > 0)
            {
                linePanel.Initialize();
                TimeLineGrid.SetSelection(0);
            }
            else
                tabControl.TabPages.Remove(TimeLineTab);
            TaskGrid.SetSelection(0);
        }

        /// <summary>
        /// Returns the occurrence whose ToString equals key, as a WizMilestone, or null when
        /// nothing matches or the match is not a WizMilestone. The break leaves only the inner
        /// loop, so later tasks are still searched and a match there replaces an earlier one. For
        /// example, if tasks A and B both hold a match and B comes later in Tasks.Values, B's
        /// occurrence is returned.
        /// </summary>
        private WizMilestone FindMilestone(string key)
        {
            WizMilestone found = null;

            foreach (WizTask task in workflow.Tasks.Values)
            {
                foreach (IWizOccurence occ in task.Occurrences.Values)
                {
                    if (occ.ToString().Equals(key))
                    {
                        found = occ as WizMilestone;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Hands the selected milestone's start marker style, as a DataMarkerStyle, to the marker
        /// control for display and editing.
        /// </summary>
        private void MilestoneGrid_SelectedItemChanged(object sender, StyleGridCtrl.StyleEventArgs e)
        {
            WizMilestone mil = FindMilestone(e.ItemKey);
            milestoneMarker.Marker = (DataMarkerStyle)mil.StartMarkerStyle;
        }
        /// <summary>
        /// Draws the milestone's start marker into the grid's preview cell; a row with no matching
        /// milestone is left blank.
        /// </summary>
        private void MilestoneGrid_DrawPreview(object sender, StyleGridCtrl.DrawPreviewEventArgs e)
        {
            WizMilestone mil = FindMilestone(e.ItemKey);

            if (mil != null)
                ((DataMarkerStyle)mil.StartMarkerStyle).DrawPreview(e.Graphics, e.DrawingRect, 1);
        }

        /// <summary>
        /// The row's check box value becomes the milestone's AutoStyle flag.
        /// </summary>
        private void MilestoneGrid_ItemCheck(object sender, StyleGridCtrl.ItemCheckEventArgs e)
        {
            WizMilestone mil = FindMilestone(e.ItemKey);
            mil.AutoStyle = e.ItemChecked;	
        }

        /// <summary>
        /// Applies the picked color to the start marker of every selected milestone, not only the
        /// focused one. After each change the row's check box is set from the milestone's current
        /// AutoStyle, so the grid shows whatever that flag now holds. The final Refresh repaints
        /// the previews.
        /// </summary>
        private void Marker_ColorChanged(object sender, WizColorArgs e)
        {
            int[] sel = MilestoneGrid.SelectedItems();

            foreach (int obj in sel)
            {
                string key = MilestoneGrid.ItemKey(obj);
                WizMilestone mil = FindMilestone(key);
                if (mil != null)
                {
                    ((DataMarkerStyle)mil.StartMarkerStyle).SetColor(e.Color, e.IsCustomColor);
                    MilestoneGrid.SetCheck(obj, mil.AutoStyle);
                }
            }
            MilestoneGrid.Refresh();
        }

        /// <summary>
        /// Same pattern as the color handler, but sets the marker shape, size and custom flag
        /// instead.
        /// </summary>
        private void Marker_MarkerChanged(object sender, MarkerArgs e)
        {
            int[] sel = MilestoneGrid.SelectedItems();

            foreach (int obj in sel)
            {
                string key = MilestoneGrid.ItemKey(obj);
                WizMilestone mil = FindMilestone(key);
                if (mil != null)
                {

                   ((DataMarkerStyle)mil.StartMarkerStyle).SetMarker(e.Marker, e.Size, e.IsCustomMarker);
                   
                    MilestoneGrid.SetCheck(obj, mil.AutoStyle);
                    
                }
            }
            MilestoneGrid.Refresh();
        }

        /// <summary>
        /// Works like FindMilestone: it returns the last task's matching occurrence cast to
        /// WizTimeLine, or null when none matches or the match is of another type.
        /// </summary>
        private WizTimeLine FindTimeLine(string key)
        {
            WizTimeLine found = null;

            foreach (WizTask task in workflow.Tasks.Values)
            {
                foreach (IWizOccurence occ in task.Occurrences.Values)
                {
                    if (occ.ToString().Equals(key))
                    {
                        found = occ as WizTimeLine;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Draws a time line preview in three layers. The line spans the whole cell, the start
        /// marker sits in a square at the left edge, and the end marker sits in a square at the
        /// right edge; each square's side equals the cell height. For a cell at (10, 5) sized 100
        /// by 16, the start square is (10, 5, 16, 16) and the end square starts at x = 110 - 16 =
        /// 94.
        /// </summary>
        private void TimeLineGrid_DrawPreview(object sender, StyleGridCtrl.DrawPreviewEventArgs e)
        {
            WizTimeLine link = FindTimeLine(e.ItemKey);

            if (link != null)
            {
                link.TimeLineStyle.DrawPreview(e.Graphics, e.DrawingRect, 1);

                Rectangle markerRect = new Rectangle(e.DrawingRect.Location, new Size(e.DrawingRect.Height, e.DrawingRect.Height));
                ((WizMilestone)link).StartMarkerStyle.DrawPreview(e.Graphics, markerRect, 1);
                System.Drawing.Rectangle outerRect = new System.Drawing.Rectangle(e.DrawingRect.Right - e.DrawingRect.Height, e.DrawingRect.Top, e.DrawingRect.Height, e.DrawingRect.Height);
                ((DataMarkerStyle)link.EndMarkerStyle).DrawPreview(e.Graphics, outerRect, 1);

            }
        }

        private void SetTimeLine(WizTimeLine timeLine)
        {
            linePanel.TimeLine = timeLine;
        }

        /// <summary>
        /// Loads the selected time line into the style panel; a key with no match passes null.
        /// </summary>
        private void TimeLineGrid_SelectedItemChanged(object sender, StyleGridCtrl.StyleEventArgs e)
        {
            WizTimeLine link = FindTimeLine(e.ItemKey);
            SetTimeLine(link);

        }

        /// <summary>
        /// Stores the check as the time line's AutoStyle, then points the style panel at that time
        /// line.
        /// </summary>
        private void TimeLineGrid_ItemCheck(object sender, StyleGridCtrl.ItemCheckEventArgs e)
        {

            WizTimeLine link = FindTimeLine(e.ItemKey);
            link.AutoStyle = e.ItemChecked;	
            linePanel.TimeLine = link;
        }

        /// <summary>
        /// One color goes to all three parts of each selected time line: start marker, end marker
        /// and line. Each row's check box is then resynced from AutoStyle, and the grid is
        /// repainted.
        /// </summary>
        private void linePanel_ColorChanged(object sender, WizColorArgs e)
        {
            int[] sel = TimeLineGrid.SelectedItems();

            foreach (int obj in sel)
            {
                string key = TimeLineGrid.ItemKey(obj);
                WizTimeLine link = FindTimeLine(key);

                if (link != null)
                {
                    ((WizMilestone)link).StartMarkerStyle.SetColor(e.Color, e.IsCustomColor);
                    link.EndMarkerStyle.SetColor(e.Color, e.IsCustomColor);
                    link.TimeLineStyle.SetColor(e.Color, e.IsCustomColor);
                    TimeLineGrid.SetCheck(obj, link.AutoStyle);
                }
            }
            TimeLineGrid.Refresh();
        }

        /// <summary>
        /// Changes only the end marker of each selected time line, then resyncs its check box from
        /// AutoStyle.
        /// </summary>
        private void ConnectorStyle_EndMarkerChanged(object sender, MarkerArgs e)
        {
            int[] sel = TimeLineGrid.SelectedItems();
            foreach (int obj in sel)
            {
                string key = TimeLineGrid.ItemKey(obj);
                WizTimeLine link = FindTimeLine(key);
                if (link != null)
                {
                    link.EndMarkerStyle.SetMarker(e.Marker, e.Size, e.IsCustomMarker);
                    TimeLineGrid.SetCheck(obj, link.AutoStyle);
                }
            }
            TimeLineGrid.Refresh();
        }

        /// <summary>
        /// Applies the chosen line style, size and custom flag to the line of each selected time
        /// line, leaving both markers unchanged.
        /// </summary>
        private void ConnectorStyle_LineChanged(object sender, LineStyleArgs e)
        {
            int[] sel = TimeLineGrid.SelectedItems();
            foreach (int obj in sel)
            {
                string key = TimeLineGrid.ItemKey(obj);
                WizTimeLine link = FindTimeLine(key);

                if (link != null)
                {
                    link.TimeLineStyle.SetLine(e.Style, e.Size, e.IsCustom);
                    TimeLineGrid.SetCheck(obj, link.AutoStyle);
                }
            }
            TimeLineGrid.Refresh();

        }

        /// <summary>
        /// Counterpart of the end marker handler, this one for the start marker.
        /// </summary>
        private void ConnectorStyle_StartMarkerChanged(object sender, MarkerArgs e)
        {
            int[] sel = TimeLineGrid.SelectedItems();
            foreach (int obj in sel)
            {
                string key = TimeLineGrid.ItemKey(obj);
                WizTimeLine link = FindTimeLine(key);
                if (link != null)
                {
                    ((WizMilestone)link).StartMarkerStyle.SetMarker(e.Marker,e.Size, e.IsCustomMarker);
                    TimeLineGrid.SetCheck(obj, link.AutoStyle);
                }
            }
            TimeLineGrid.Refresh();
        }

        /// <summary>
        /// Shading on stores the standard Gantt task shading color; shading off stores null.
        /// </summary>
        private void SetTaskShading(WizTask task, bool val)
        {
            task.ShadingColor = val ? WizColor.GanttTaskShading : null;
        }

        private void DeSelectAllButton_Click(object sender, System.EventArgs e)
        {
            // Every task gets its shading cleared. The grid is then rebuilt so the check boxes
            // match.
            foreach (WizTask task in workflow.Tasks.Values)
            {
                SetTaskShading(task, false);
            }
            TaskGrid.RefreshTaskData(workflow.Tasks.Values);
        }

        private void SelectAllButton_Click(object sender, System.EventArgs e)
        {
            // Every task gets shading turned on. The grid is then rebuilt from the task data.
            foreach (WizTask task in workflow.Tasks.Values)
            {
                SetTaskShading(task, true);
            }
            TaskGrid.RefreshTaskData(workflow.Tasks.Values);
        }

        /// <summary>
        /// Turns shading on for every task whose ColumnIndex, as an int, equals type. Tasks in
        /// other columns keep their current shading, so pressing two buttons adds both columns: 1
        /// then 2 leaves the tasks of columns 1 and 2 shaded. The grid is then rebuilt so its check
        /// boxes match.
        /// </summary>
        private void SelectCalendarTask(int type)
        {
            foreach (WizTask task in workflow.Tasks.Values)
            {

                if ((int)task.ColumnIndex == type)
                {
                    SetTaskShading(task, true);
                }
            }
            TaskGrid.RefreshTaskData(workflow.Tasks.Values);
        }
        /// <summary>
        /// The four calendar buttons pass fixed column numbers to SelectCalendarTask: this one 0,
        /// Today 1, Preferred 2 and the active view button 3.
        /// </summary>
        private void WizButton_Click(object sender, System.EventArgs e)
        {
            SelectCalendarTask(0);
        }

        private void TodayButton_Click(object sender, System.EventArgs e)
        {
            SelectCalendarTask(1);
        }

        private void PreferredButton_Click(object sender, System.EventArgs e)
        {
            SelectCalendarTask(2);
        }

        private void CActiveViewButton_Click(object sender, System.EventArgs e)
        {
            SelectCalendarTask(3);
        }

        /// <summary>
        /// The row key is the task's row index as text. A key of "3" converts to 3 and shades or
        /// unshades the first task with RowIndex 3. Convert.ToInt16 throws on a key that is not a
        /// number or lies outside -32768 to 32767. Unlike the buttons, this handler does not
        /// rebuild the grid.
        /// </summary>
        private void TaskGrid_ItemCheck(object sender, StyleGridCtrl.ItemCheckEventArgs e)
        {
            foreach (WizTask task in workflow.Tasks.Values)
            {

                if (task.RowIndex == System.Convert.ToInt16(e.ItemKey))
                {
                    SetTaskShading(task, e.ItemChecked);
                    break;
                }
            }
        }

        #endregion
    }
}
