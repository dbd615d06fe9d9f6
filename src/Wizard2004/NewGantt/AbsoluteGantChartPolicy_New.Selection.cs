/*
 * Draws selection and hover outlines for the chart, finds which chart element lies under a point,
 * and builds tooltip text from a static map of types to resource strings. It also edits the task
 * tree and keeps its minimum level in step with its deepest task. Hit testing tries
 * already-selected objects first, then fixed regions in order, and falls back to the timeline row
 * under the point. Selection is a list whose first entry is the primary selection, and highlight
 * drawing skips that entry. Test-data loaders and fit-test font settings, copied from defaults or
 * from another parameter source, complete the class.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Text;

using Wizard2004;

namespace NewGantt
{
	public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
	{

		/// <summary>
		/// Each non-empty path gets a padded backdrop, made by widening a clone with the pad pen,
		/// and then its own stroke on top. The first two paths get widened outlines; paths from
		/// index 2 on get filled ellipses over their widened bounds. Compositing quality and
		/// smoothing mode are restored at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawSelectionPaths(GraphicsPath[] paths, Graphics g, Pen pad, Pen p, Pen p2, Brush brPad)
		{
			CompositingQuality oldq = g.CompositingQuality;
			SmoothingMode oldSmoothing = g.SmoothingMode;
			g.CompositingQuality = CompositingQuality.HighQuality;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			for (int i = 0; i < paths.Length; i++)
			{
				GraphicsPath gp = paths[i];
				if (gp.IsEmpty()) continue;
				// Widen changes the path in place, so a clone keeps the caller's path untouched.
				GraphicsPath gp2 = (GraphicsPath)gp.Clone();
				gp2.Widen(pad);

				if (i < 2)
				{
					WizDrawingUtilities.DrawPath(g, pad, gp2, false);
				}
				else
				{
					RectangleF rf = gp2.GetBounds();
					WizDrawingUtilities.FillEllipse(g, brPad, rf);
					g.FillEllipse(brPad, rf);
				}


				// A fresh clone is needed because gp2 was widened above.
				gp2 = (GraphicsPath)gp.Clone();
				// With three paths, path 0 is stroked with p2 and paths 1 and 2 with p; a single
				// path is stroked with p.
				WizDrawingUtilities.DrawPath(g, paths.Length > 1 && i == 0 ? p2 : p, gp2, false);
			}
			g.CompositingQuality = oldq;
			g.SmoothingMode = oldSmoothing;
		}

		/// <summary>
		/// Draws nothing when no object is hovered or when the hovered object is the first selected
		/// one. A hovered object that is also selected gets its backdrop from selection pen 0
		/// instead of the pad pen; the foreground stroke follows the same first-path rule as
		/// DrawSelectionPaths. All pens are disposed after drawing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawHighlightedObject(Graphics g)
		{
			if (HighlightedObject != null && HighlightedObject != FirstSelectedObject)
			{
				using (Pen p = this.StyleController.GetHighlightPen(0))
				using (Pen p2 = this.StyleController.GetHighlightPen(1))
				using (Pen pad = this.StyleController.GetPadPen())
				{
					GraphicsPath[] paths = this.HighlightedObject.GetHighlightPath();
					for (int i = 0; i < paths.Length; i++)
					{
						GraphicsPath gp = paths[i];
						GraphicsPath gp2 = (GraphicsPath)gp.Clone();

						if (HighlightedObject.Selected)
						{
							using (Pen p3 = this.StyleController.GetSelectionPen(0))
							{
							  gp2.Widen(p3);
							  WizDrawingUtilities.DrawPath(g, p3, gp2, false);
							}
						}
						else
						{
							gp2.Widen(pad);
							WizDrawingUtilities.DrawPath(g, pad, gp2, false);
						}

						gp2 = (GraphicsPath)gp.Clone();
						WizDrawingUtilities.DrawPath(g, paths.Length > 1 && i == 0 ? p2 : p, gp2, false);
					}
				}
			}
		}

		/// <summary>
		/// The order sets priority: selected objects win over anything they overlap, then layout,
		/// timelines area, headers, extra columns (only while visible) and the task list. The row
		/// at the point is the last fallback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object CheckObject(PointF pt)
		{

			// Takes the first selected object whose Hitness reports a hit at pt.
			object obj = SelectedObjects.Where(e => e.Hitness(this, pt)).FirstOrDefault();
			if (obj != null) return obj;
			obj = Layout.CheckObject(pt);
			if (obj != null) return obj;
			obj = TimelinesArea.CheckObject(pt);
			if (obj != null) return obj;
			obj = TimelinesHeader.CheckObject(pt);
			if (obj != null) return obj;

			obj = TasksHeader.CheckObject(pt);
			if (obj != null) return obj;

			if (Layout.ExtraColumn1Visible)
			{
				obj = ExtraColumn1Header.CheckObject(pt);
				if (obj != null) return obj;
				obj = TimelinesArea.CheckObjectInExtraColumn(1, pt);
				if (obj != null) return obj;
			}
			if (Layout.ExtraColumn2Visible)
			{
				obj = ExtraColumn2Header.CheckObject(pt);
				if (obj != null) return obj;
				obj = TimelinesArea.CheckObjectInExtraColumn(2, pt);
				if (obj != null) return obj;
			}

			obj = TasksListArea.CheckObject(pt);
			if (obj != null) return obj;

			obj = TimelinesArea.GetRowAt(pt);// should always return non-null
			return obj;
		}

		/// <summary>
		/// Fills the type map once, before any static or instance member is used.
		/// </summary>
		static AbsoluteGantChartPolicy_New()
		{
			// InitMap uses Dictionary.Add, so running it again on the same map would throw on the
			// duplicate keys.
			map = new Dictionary<Type, string>();
			InitMap();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void InitMap()
		{
			// TasksColumnHeader and ExtraColumnHeader share the same resource string.
			map.Add(typeof(TasksColumnHeader), Resources.Gantt_Column_Header);
			map.Add(typeof(TimelineRow), Resources.Gantt_Timeline_Row);
			map.Add(typeof(Milestone), Resources.Gantt_Milestone);
			map.Add(typeof(Timeline), Resources.Gantt_Bar);
			map.Add(typeof(DateShading), Resources.Gantt_Dates_Shading);
			map.Add(typeof(DateLine), Resources.Date_Line);
			map.Add(typeof(ResourceTextCell), Resources.Gantt_Resource_Text);

			map.Add(typeof(TimelinesHeader), Resources.Gantt_Timeline_Header);
			map.Add(typeof(TimelinesHeaderRowDays), Resources.Gantt_Header_Row_Days);
			map.Add(typeof(TimelinesHeaderRowWeeks), Resources.Gantt_Header_Row_Weeks);
			map.Add(typeof(TimelinesHeaderRowMonths), Resources.Gantt_Header_Row_Months);
			map.Add(typeof(TimelinesHeaderRowQuarters), Resources.Gantt_Header_Row_Quarters);
			map.Add(typeof(TimelinesHeaderRowYears), Resources.Gantt_Header_Row_Years);
			map.Add(typeof(ExtraColumnHeader), Resources.Gantt_Column_Header);
		}

		/// <summary>
		/// Tasks get a fixed string. Labels use their LabelType name as a resource key, so a
		/// missing key yields null text. Everything else is looked up by exact runtime type, which
		/// means subclasses of mapped types fall back to their class name. A null obj reaches
		/// GetType and throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected HoverResult GetToolTipFor(object obj)
		{
			HoverResult hr = new HoverResult(obj);
			string name = null;
			Type t;
			if (obj is Task)
			{
				hr.ToolTipText = Resources.Task;
			}
			else if (obj is IWizLabel)
			{
				hr.ToolTipText = Resources.ResourceManager.GetString((obj as IWizLabel).LabelType.ToString());
			}
			else
			{
				name = null;
				t = obj.GetType();
				if (map.Keys.Contains(t))
				{
					name = map[t];
				}
				if (name == null)
				{
					hr.ToolTipText = obj.GetType().Name;
				}
				else
				{
					hr.ToolTipText = name;
				}
			}
			return hr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Save(XmlWriter writer)
		{
			ObjectSerializer.SerializeMe(this, writer);
		}

		#region IHSelector Members

		/// <summary>
		/// Index 0 of the selection list; null when nothing is selected.
		/// </summary>
		public IHSelectable FirstSelectedObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (SelectedObjects.Count > 0) return SelectedObjects[0];
				return null;
			}
		}



		/// <summary>
		/// Passing null only clears the selection. The highlight is dropped when it equals the new
		/// selection, so the object is not also drawn as hovered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectSingleObject(IHSelectable obj)
		{
			ClearSelectedObjects();
			if (obj != null)
			{
				obj.Selected = true;
				SelectedObjects.Add(obj);
			}
			if (HighlightedObject == obj) HighlightedObject = null;
		}

		#endregion

		/// <summary>
		/// Only tasks below level 3 accept sub tasks: a level-2 task gains a child, while a level-3
		/// task returns null and the tree is unchanged. After adding, the root's minimum level is
		/// raised to its current maximum level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task AddSubTask(Task task)
		{
			if (task.Level < 3)
			{
				Task t = task.AddSubTask();
				TasksListArea.TasksRoot.EnsureMinLevel(TasksListArea.TasksRoot.MaxLevel);
				return t;
			}
			return null;
		}

		/// <summary>
		/// Inserts a sibling through the parent, so t must have a ParentTask; the level update
		/// matches AddSubTask.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task InsertTaskAfter(Task t)
		{
			Task task = t.ParentTask.InsertSubTaskAfter(t);
			TasksListArea.TasksRoot.EnsureMinLevel(TasksListArea.TasksRoot.MaxLevel);
			return task;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task InsertTaskBefore(Task t)
		{
			Task task = t.ParentTask.InsertSubTaskBefore(t);
			TasksListArea.TasksRoot.EnsureMinLevel(TasksListArea.TasksRoot.MaxLevel);
			return task;
		}

		/// <summary>
		/// Builds a fixed sample chart: layout margins and column fractions, a fixed date range,
		/// all five header rows, two shadings, one date line and a small task tree, then timelines
		/// on rows 0 to 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadTestData()
		{
			Layout.Size = new SizeF(38400, 21600);

			Layout.LeftLine.Value = 0.01;
			Layout.LeftLine.Visible = true;
			Layout.Top = 0.01;

			Layout.Right = 0.99;
			Layout.Bottom = 0.99f;
			Layout.TaskColumnRight = 0.220f;
			Layout.HeaderBottom = 0.22f;
			Layout.TaskLevel1 = 0.09;
			Layout.TaskLevel2 = 0.16;
			Layout.FromXML(null);
			TimelinesHeader.Range = new DateRange(new DateTime(2016, 4, 19), new DateTime(2016, 5, 15));
			TimelinesHeader.DateRangeIsManual = true;

			this.TimelinesHeader[IntervalType.Days].Visible = true;
			this.TimelinesHeader[IntervalType.Weeks].Visible = true;
			this.TimelinesHeader[IntervalType.Months].Visible = true;
			this.TimelinesHeader[IntervalType.Quarters].Visible = true;

			this.TimelinesHeader[IntervalType.Years].Visible = true;
			this.TimelinesArea.AddTimeShading(new DateTime(2016, 4, 27), new DateTime(2016, 4, 29));
			// The second shading is drawn in front of the other elements.
			this.TimelinesArea.AddTimeShading(new DateTime(2016, 5, 1), new DateTime(2016, 5, 4)).OnTheFront = true;
			this.TimelinesArea.AddDateLine(new DateTime(2016, 5, 10));
			this.StyleController.FirstBulletedLevel = 4;

			this.TasksListArea.TasksRoot.SubTasks[0].Text = "Resource pool";
			Task t = AddSubTask(this.TasksListArea.TasksRoot.SubTasks[0]);
			t.Text = "Resource pool name";
			t = AddSubTask(t);
			t.Text = "Filler";
			Task task2 = AddSubTask(this.TasksListArea.TasksRoot);

			AddSubTask(task2);
			task2 = AddSubTask(task2);

			AddSubTask(task2);

			AddSubTask(task2).AddNewTimeRow().HeightExtension = 1;


			AddSubTask(this.TasksListArea.TasksRoot);
			this.TasksListArea.TasksRoot.SubTasks[0].SubTasks[0].SubTasks[0].Text = "Second level filler";

			// The rows list is rebuilt from the task tree here because the lines below index
			// TimelineRows 0 to 4.
			this.TimelinesArea.UpdateRowsList();

			// row 0;
			Timeline cast1 = new Timeline(new DateTime(2016, 4, 20), new DateTime(2016, 4, 29), TimelineStyle.Process, StyleController);
			this.TimelinesArea.TimelineRows[0].Add(cast1);

			Timeline cast11 = new Timeline(new DateTime(2016, 4, 20), new DateTime(2016, 4, 29), TimelineStyle.Bar, StyleController);
			this.TimelinesArea.TimelineRows[0].Add(cast11);


			// row 1;
			Timeline cast2 = new Timeline(new DateTime(2016, 4, 22), new DateTime(2016, 5, 10), TimelineStyle.Line, StyleController);
			this.TimelinesArea.TimelineRows[1].Add(cast2);

			Timeline cast5 = new Timeline(new DateTime(2016, 4, 24), new DateTime(2016, 4, 25), TimelineStyle.Bar, StyleController);
			this.TimelinesArea.TimelineRows[2].Add(cast5);

			Timeline cast3 = new Timeline(new DateTime(2016, 4, 26), new DateTime(2016, 4, 27), TimelineStyle.Process, StyleController)
			{
				HeightExtension = 1
			} ;
			this.TimelinesArea.TimelineRows[3].Add(cast3);

			Timeline cast4 = new Timeline(new DateTime(2016, 4, 22), new DateTime(2016, 4, 29), TimelineStyle.Bracket, StyleController);
			this.TimelinesArea.TimelineRows[4].Add(cast4);
			Milestone milestone1_4 = new Milestone(new DateTime(2016, 4, 30), StyleController);
			this.TimelinesArea.TimelineRows[4].Add(milestone1_4);
		}

		/// <summary>
		/// Uses the same layout as LoadTestData, but with a range from today to 35 days later and
		/// only day, week and month header rows. It adds a date line two days before the range end,
		/// one filler task, and a single Process timeline spanning the whole range on row 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadNewTestData()
		{
			{
				Layout.Size = new SizeF(38400, 21600);
				Layout.LeftLine.Value = 0.01;
				Layout.LeftLine.Visible = true;
				this.Layout.Top = 0.01;
				this.Layout.Right = 0.99;
				this.Layout.Bottom = 0.99f;
				this.Layout.TaskColumnRight = 0.220f;
				this.Layout.HeaderBottom = 0.22f;
				Layout.TaskLevel1 = 0.09;
				this.Layout.TaskLevel2 = 0.16;
				this.Layout.FromXML(null);
				this.TimelinesHeader.Range = new DateRange(DateTime.Today, DateTime.Today.AddDays(35));
				this.TimelinesHeader.DateRangeIsManual = true;
				this.TimelinesHeader[IntervalType.Days].Visible = true;
				this.TimelinesHeader[IntervalType.Weeks].Visible = true;
				this.TimelinesHeader[IntervalType.Months].Visible = true;
				this.TimelinesHeader[IntervalType.Quarters].Visible = false;
				this.TimelinesHeader[IntervalType.Years].Visible = false;
				{
					this.TimelinesArea.AddDateLine(this.TimelinesHeader.Range.EndDate.AddDays(-2));
					this.StyleController.FirstBulletedLevel = 1;
				}
				{
					this.TasksListArea.TasksRoot.SubTasks[0].Text = "Resource pool";
					AddSubTask(this.TasksListArea.TasksRoot).Text = "Filler";
				}
			}
			// Rows must exist before TimelineRows[0] is used below.
			this.TimelinesArea.UpdateRowsList();
			Timeline t1 = new Timeline(TimelinesHeader.Range.StartDate, TimelinesHeader.Range.EndDate, TimelineStyle.Process, StyleController);
			TimelinesArea.TimelineRows[0].Add(t1);
		}


		#region IFitTestParametersLabelsChanged Members

		/// <summary>
		/// False after SetDefaultFitTestParameters; copied from the source by SetFitTestParameters.
		/// </summary>
		public bool CustomFitTest
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return customFitTestParameters; }
		}

		/// <summary>
		/// Copies the default font-fit values and marks the parameters as not custom. It also
		/// passes the chart size back into defaults, converted from HiMetric units to pixels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefaultFitTestParameters(FitTestParameters defaults)
		{
			fitTestMaximumFontSize = defaults.PointSizeBegin;
			fitTestMinimumFontSize = defaults.PointSizeEnd;
			fitTestFontSizeSpread = defaults.PointSizeRange;
			fitTestFontSizeDecrement = defaults.PointSizeDecrement;
			fitTestQuotient = defaults.Quotient;
			fitTestSmartPlaceMinimumFontSize = defaults.MinimumSmartPlacePointSize;
			fitTestIncludeBarTotalLabels = defaults.IncludeBarTotalLabels;
			defaults.setChartSize(new SizeF(Conv.HiMetricsToPixel(this.Size.Width), Conv.HiMetricsToPixel(this.Size.Height)));
			// maximumFontPoint is set only while it still holds -1, so an earlier value survives
			// repeated calls.
			if (maximumFontPoint == -1)
			{
				maximumFontPoint = fitTestMaximumFontSize;
			}
			customFitTestParameters = false;

		}

		/// <summary>
		/// Unlike the defaults path, this copies maximumFontPoint unconditionally and takes the
		/// custom flag from the source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFitTestParameters(IFitTestParameters fitTestParams)
		{
			customFitTestParameters = fitTestParams.CustomFitTest;
			fitTestMaximumFontSize = fitTestParams.FitTestMaximumFontSize;
			fitTestMinimumFontSize = fitTestParams.FitTestMinimumFontSize;
			fitTestFontSizeSpread = fitTestParams.FitTestFontSizeSpread;
			fitTestFontSizeDecrement = fitTestParams.FitTestFontSizeDecrement;
			fitTestQuotient = fitTestParams.FitTestQuotient;
			fitTestSmartPlaceMinimumFontSize = fitTestParams.FitTestSmartPlaceMinimumFontSize;
			maximumFontPoint = fitTestParams.MaximumFontPoint;
			fitTestIncludeBarTotalLabels = fitTestParams.FitTestIncludeBarTotalLabels;
		}

		#endregion
	}
}
