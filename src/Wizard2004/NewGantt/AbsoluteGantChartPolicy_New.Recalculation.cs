/*
 * Recomputes the Gantt chart's geometry and the derived state of its labels, and keeps the list of
 * selected objects in sync. FromXML sets which task-level divider lines are visible, then calls
 * RecalculateChart. RecalculateChart runs the layout first, then the headers, task list and
 * timeline areas, then fonts, label fitting and colours, and finally repaints. The later steps
 * read rectangles that the earlier steps produce. GetBackgroundAppearance picks the fill a label
 * sits on, so UpdateLabelsColor must run after all rectangles are final.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.XPath;
using Wizard2004;

namespace NewGantt
{
	public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
	{

		public IHSelectable HighlightedObject{get{return hoverObject;}set{hoverObject=value;}}

		public SizeF Size{get{return Layout.Size;}set{Layout.Size=value;}}

		public SizeF SavedSize{get{return savedSize;}set{savedSize=value;}}

		/// <summary>
		/// Throws when the size is empty or its height is not positive; for example, 800×400 gives
		/// 2.
		/// </summary>
		public float AspectRatio{get{SizeF sf=Size;if(!sf.IsEmpty&&sf.Height>0){sf=Size;return sf.Width/sf.Height;}throw new ApplicationException(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(393526));}}
		/// <summary>
		/// Clears the cursor line and any drag in progress before dropping the object selection and
		/// the timeline-row selection.
		/// </summary>
		public void DeselectAll()
		{cursorLine.IsEmpty= true;CancelDragging();DeselectAllPrivate();DeselectAllTimelineRows();}
		/// <summary>
		/// The list is cleared only after the loop, because it cannot be modified while it is being
		/// enumerated.
		/// </summary>
		private void DeselectAllPrivate()
		{HighlightedObject=null;foreach(IHSelectable selectedObject in SelectedObjects){SetSelected(selectedObject,false);}SelectedObjects.Clear();}

		/// <summary>
		/// Replaces the list with a new one built from the selection flags. The sources are tasks,
		/// then each row, its items and its two cells, then ordered items and header rows.
		/// </summary>
		private void UpdateSelectedObjects()
		{this.SelectedObjects=new List<IHSelectable>();this.SelectedObjects.AddRange(this.TasksListArea.TasksRoot.GetSelectedTasks());foreach(TimelineRow row in this.TimelinesArea.TimelineRows){if(row.Selected){this.SelectedObjects.Add(row);}foreach(var item in row.Items){if(item.Selected){this.SelectedObjects.Add(item);}}if(row.Column1Cell.Selected){this.SelectedObjects.Add(row.Column1Cell);}if(row.Column2Cell.Selected){this.SelectedObjects.Add(row.Column2Cell);}}this.SelectedObjects.AddRange(this.TimelinesArea.OrderedItems.Where(i=>IsSelected(i)));this.SelectedObjects.AddRange(this.TimelinesHeader.Rows.Where(i=>IsSelected(i)));}
		public object Clone()
		{return new AbsoluteGantChartPolicy_New(this);}
		public void ApplySettings(global::Wizard2004.Settings settings)
		{this.StyleController.Load(settings);this.StyleController.SettingsReloaded=true;}
		public void FromXML(XPathNavigator node)
		{
			// The level-1 line needs more than one level and bulleting not starting at level 1;
			// the level-2 line needs more than two levels and bulleting starting below level 2.
			// For example, MaxLevel 3 with FirstBulletedLevel 2 shows only the level-1 line.
			Layout.TaskLevel1Line.Visible=this.TasksListArea.TasksRoot.MaxLevel>1&&!(this.TasksListArea.FirstBulletedLevel==1);Layout.TaskLevel2Line.Visible=this.TasksListArea.TasksRoot.MaxLevel>2&&this.TasksListArea.FirstBulletedLevel>2;
			// Hides a divider whose position falls on or past the next boundary, since the column
			// between them would have no width.
			if(Layout.TaskLevel1>=Layout.TaskColumnRight){Layout.TaskLevel1Line.Visible=false;}
			if(Layout.TaskLevel2<=Layout.TaskLevel1){Layout.TaskLevel2Line.Visible=false;}
			RecalculateChart();
		}
		public void RecalculateChart()
		{
			this.TasksListArea.TasksRoot.UpdateTaskStyle();
			// The margin flags repeat the visibility conditions of FromXML. Layout.Calculate must
			// finish before any rectangle below is read.
			Layout.SetTaskLevelsMargins(this.TasksListArea.TasksRoot.MaxLevel>1&&!(this.TasksListArea.FirstBulletedLevel==1),this.TasksListArea.TasksRoot.MaxLevel>2&&this.TasksListArea.FirstBulletedLevel>2);Layout.Calculate();this.TasksListArea.Rect = Layout.TaskColumnFrame.DataRect;ExtraColumn1Header.ColumnVisible=Layout.ExtraColumn1Visible;ExtraColumn1Header.Calculate(Layout.ExtraColumn1Frame.HeaderRect);ExtraColumn2Header.ColumnVisible=Layout.ExtraColumn2Visible;ExtraColumn2Header.Calculate(Layout.ExtraColumn2Frame.HeaderRect);this.TimelinesArea.UpdateRowsList();
			// Refits the header's date range to the data only when the user has not fixed it
			// manually.
			if(!this.TimelinesHeader.DateRangeIsManual){FitHeaderToData();UpdateTimelinesHeader(this.TimelinesHeader,false);}
			// Splits the task column into level widths from the divider positions. With Left 0,
			// TaskLevel1 30, TaskLevel2 60, right edge 100 and a column 100 wide, the ratios are
			// 0.3, 0.3 and 0.4, giving widths [0, 30, 30, 40]. When column 3 is hidden, level 2
			// runs to the right edge and the third width comes out near 0.
			this.TimelinesHeader.Calculate(Layout.TimelinesColumnFrame.HeaderRect);this.TimelinesArea.Rect = Layout.TimelinesColumnFrame.DataRect;TasksHeader.Column1.ColumnVisible=true;TasksHeader.Column2.ColumnVisible=this.TasksListArea.TasksRoot.MaxLevel > 1 && !(this.TasksListArea.FirstBulletedLevel == 1);TasksHeader.Column3.ColumnVisible=this.TasksListArea.TasksRoot.MaxLevel > 2 && this.TasksListArea.FirstBulletedLevel > 2;float designedTaskLevel1ToTaskColumnWidthRatio=(float) Math.Round((Layout.TaskLevel1 - Layout.Left) / ((Layout.TaskColumnRight - Layout.TaskColumnFrame.Rect.Left)), 4);float designedTaskLevel2ToTaskColumnWidthRatio=(float) Math.Round((((TasksHeader.Column3.ColumnVisible) ? Layout.TaskLevel2 : Layout.TaskColumnRight) - Layout.TaskLevel1) / (Layout.TaskColumnRight - Layout.Left), 4);float designedColumn3ToTaskColumnWidthRatio=(float) Math.Round(1 - designedTaskLevel1ToTaskColumnWidthRatio - designedTaskLevel2ToTaskColumnWidthRatio, 4);float TaskColumnWidth=Layout.TaskColumnFrame.Rect.Width;TasksColumnsWidths=new List<float>(new float[]{0, designedTaskLevel1ToTaskColumnWidthRatio * TaskColumnWidth, designedTaskLevel2ToTaskColumnWidthRatio * TaskColumnWidth, designedColumn3ToTaskColumnWidthRatio * TaskColumnWidth});var tempSumExtraColumnsWidths=ExtraColumn1Header.Rect.Width + ExtraColumn2Header.Rect.Width;this.TasksListArea.Calculate(this.TasksColumnsWidths, this.TimelinesArea,tempSumExtraColumnsWidths);
			// Runs after the task list is calculated and uses the extra-column header rectangles
			// from the earlier Calculate calls.
			this.TasksListArea.TasksRoot.CalculateExtraColumns(ExtraColumn1Header.Rect.Left, ExtraColumn1Header.Rect.Width,ExtraColumn2Header.Rect.Left, ExtraColumn2Header.Rect.Width);
			// Timeline rows are checked before the timelines area updates; AllTasks is refreshed
			// at the end so it reflects the recalculated tree.
			this.TasksHeader.Calculate(Layout.TaskColumnFrame.HeaderRect,this.TasksColumnsWidths);this.TasksListArea.TasksRoot.CheckForTimelineRows();UpdateTimelinesArea(this.TimelinesArea);UpdateDefaultFontFamily();FitTestLabels();AllTasks=this.TasksListArea.TasksRoot.GetAllSubTasks(true);
			// Colours come last because GetBackgroundAppearance intersects the final label and row
			// rectangles.
			UpdateLabelsColor(); Invalidate();
		}
		protected void PlaceTimelineHeaderRowLabels(TimelinesHeaderRow row, int fontSize)
		{
			// The first and last fit results are taken before PlaceLabels runs. Except in the days
			// row, those results then override whatever visibility placement gave the first and
			// last labels.
			List<IWizLabel> labels = row.GetLabels();labels.ForEach(l=>l.Visible = false);IWizLabel firstLabel=labels.FirstOrDefault();bool firstFit=firstLabel.WidthIsFit(fontSize);IWizLabel lastLabel=labels.LastOrDefault();bool lastFit=lastLabel.WidthIsFit(fontSize);PlaceLabels(labels,fontSize);if(!(row is TimelinesHeaderRowDays)){firstLabel.Visible=firstFit;lastLabel.Visible=lastFit;}
		}
		public void UpdateLabelsColor()
		{List<IWizLabel> allLabels = new List<IWizLabel>();allLabels.AddRange(this.TimelinesArea.GetLabels());allLabels.AddRange(this.TimelinesArea.GetMilestonesAndDatelinesLabels());allLabels.ForEach(new Action<IWizLabel>(ApplyBackgroundAppearance));}
		/// <summary>
		/// Header formats are refreshed before the area's label text, then the chart is repainted.
		/// </summary>
		public void UpdateTimelineLablesText()
		{foreach(TimelinesHeaderRow row in this.TimelinesHeader.Rows){row.UpdateFormat();}this.TimelinesArea.UpdateLabelsText();Invalidate();}
		protected Appearance GetBackgroundAppearance(RectangleF rect)
		{
			// A back shading counts only if it covers more than 60% of the rect; for a 10×10 rect
			// that is over 60. For each intersecting row, the code walks up the parent tasks to
			// the first one whose background includes the time row. A stored area is replaced only
			// when the new one differs by more than 0.1.
			Appearance ret=null;Appearance app1=null;float app1IntersectArea=0;float maxIntersectionArea=rect.Width * rect.Height * 6 / 10;foreach (var d in this.TimelinesArea.DateShadings.FindAll(sh=>!sh.OnTheFront)) {RectangleF itersectRect=RectangleF.Intersect(rect, d.Rect);if(itersectRect.IsEmpty)continue;if((itersectRect.Width*itersectRect.Height>app1IntersectArea)&&(itersectRect.Width*itersectRect.Height>maxIntersectionArea)){app1IntersectArea=itersectRect.Width*itersectRect.Height;app1=d.Appearance;};}float app2IntersectArea=0, app3IntersectArea=0;Appearance backAppearance2 = null;Appearance proAppearance1 = null;foreach (var row in this.TimelinesArea.TimelineRows){RectangleF rowIntersectRect;rowIntersectRect=RectangleF.Intersect(rect, row.Rect);if(!rowIntersectRect.IsEmpty){backAppearance2 = null;if(Math.Abs(rowIntersectRect.Width*rowIntersectRect.Height-app2IntersectArea)>0.1){app2IntersectArea=rowIntersectRect.Width*rowIntersectRect.Height;Task task=row.ParentTask;bool backIsSet = task.BackgroundIncludesTimeRow;if(backIsSet){backAppearance2 = task.Appearance;}else{do{task=task.ParentTask;if(task!=null){backIsSet = task.BackgroundIncludesTimeRow;if(backIsSet){backAppearance2 = task.Appearance;}};}while(!backIsSet&&task!=null);};if(backIsSet){backAppearance2 = task.Appearance;}}}for(int i=row.Items.Count -1;i>=0;i--){

				ITimelineRowItem item=row.Items[i];
				// Only bar and process timelines are treated as a fill under a label.
				if ((item is Timeline)&&(((item as Timeline).Style==TimelineStyle.Bar)||((item as Timeline).Style==TimelineStyle.Process))){
					RectangleF itersectRect=RectangleF.Intersect(rect, item.Rect);
					if(!itersectRect.IsEmpty){
						if(Math.Abs(itersectRect.Width*itersectRect.Height-app3IntersectArea)>0.1){
							app3IntersectArea=itersectRect.Width*itersectRect.Height;
							proAppearance1 = (item as Timeline).Appearance;
						}
					}
				}
			}
			}if(app2IntersectArea>app3IntersectArea){ret = (backAppearance2==null)?app1:backAppearance2;}else{ret = (proAppearance1==null)?app1:proAppearance1;}
			// When the row area exceeds the bar area, the row background wins, otherwise the bar.
			// Either way the shading is the fallback, and the result can be null.
			return ret;
		}
		protected void UpdateDefaultFontFamily()
		{
			// A change counts only when the name differs and the new name is not empty; otherwise
			// the stored name is simply synced.
			bool fontChanged=oldDefaultFontName!=DefaultFontName&&!string.IsNullOrEmpty(DefaultFontName);if(!fontChanged){oldDefaultFontName=DefaultFontName;}
			bool asianFontChanged=oldDefaultAsianFontName!=DefaultAsianFontName&&!string.IsNullOrEmpty(DefaultAsianFontName);if(!asianFontChanged){oldDefaultAsianFontName=DefaultAsianFontName;}
			// Task and extra-column labels, then header labels, then timeline labels each receive
			// the new family.
			List<IWizLabel> labels=new List<IWizLabel>();labels.AddRange(this.TasksListArea.TasksRoot.GetTasksLabels());labels.AddRange(this.TimelinesArea.GetExtraColumnsLabels());if(fontChanged){ext2.SetDefaultFontFamily(labels,DefaultFontName);}if(asianFontChanged){ext2.SetDefaultAsianFontFamily(labels,DefaultAsianFontName);}
			labels=GetColumnHeadersLabels(true);labels.AddRange(this.TimelinesHeader.GetLabels(true));if(fontChanged){ext2.SetDefaultFontFamily(labels,DefaultFontName);}if(asianFontChanged){ext2.SetDefaultAsianFontFamily(labels,DefaultAsianFontName);}
			labels=this.TimelinesArea.GetLabels();labels.AddRange(this.TimelinesArea.GetMilestonesAndDatelinesLabels());if(fontChanged){ext2.SetDefaultFontFamily(labels,DefaultFontName);}if(asianFontChanged){ext2.SetDefaultAsianFontFamily(labels,DefaultAsianFontName);}
			// Records the current names so the next call sees no change.
			oldDefaultFontName=DefaultFontName;oldDefaultAsianFontName=DefaultAsianFontName;
		}
	}
}
