namespace SYROREL.Charts.Gantt
{

	using System;
	using System.Collections;
	using System.Drawing;


	using Wizard2004;



	/// <summary>
	/// Label manager of the Gantt chart.
	/// </summary>
	public class GanttChartLabelManager : LabelManager
	{

		private static string headerButtonText = Resources.Header;
		private static string taskButtonText = Resources.Task;
		private static string resourceButtonText = Resources.Resource;
		private static string milestoneButtonText = Resources.Timeline_Milestone;

		public GanttChartLabelManager(IChartPolicy chartPolicy) : base(chartPolicy)
		{
		}


		#region ILabelManager Members

		/// <summary>
		/// Does a memberwise clone of this object
		/// </summary>
		/// <returns>a new object containing the memberwise clone of this object</returns>
		public override object Clone()
		{
			// Only the chart is passed on; the fields of this manager are not copied.
			return new GanttChartLabelManager(chart);
		}


		/// <summary>
		/// Sets the selected labels to their original text and font size.
		/// </summary>
		public void Restore()
		{
			//restore the selected labels
			if (RestoreLabels(selectedLabels, false))
				//record operation in Undo Stack
				Session.UndoStack.Add( chart, UndoOperationEnum.Restore_Label , null);
		}


		/// <summary>
		/// Sets all labels to their original text and font size.
		/// </summary>
		public void RestoreAll()
		{
			//restore all the labels
			if (RestoreLabels(GetAllLabelsFromListView(), true))
				//record operation in Undo Stack
				Session.UndoStack.Add( chart, UndoOperationEnum.Restore_All, null );
		}


		/// <summary>
		/// Sets the passed in labels to their original text and font size.
		/// </summary>
		private bool RestoreLabels(IList list, bool isRestoreAll)
		{
			bool success = false;

			if (list != null)
			{
				foreach (IWizLabel label in list)
				{
					// Null labels and labels in Other are skipped and don't count as restored.
					if (label == null || label.IsInOther)
						continue;

					// Selection is read before Restore and written back afterwards, so restoring
					// selected labels keeps them selected; Restore All clears it instead.
					bool b = label.Selected;

					//restore it
					label.Restore();

					//timeline labels get the default custom text
					if (label.LabelType == LabelTypeEnum.TimeLine_Label)
						label.Text = WizMilestone.DEFAULT_CUSTOM_STRING;

					IGanttChartPolicy gp = ChartPolicy as IGanttChartPolicy;
					// After a restore, visibility follows the chart's display setting for that
					// label type.
					label.Visible = gp.ShowLabel( label.LabelType );

					if (isRestoreAll)
					{
						//Unselect it, no sense in recording all these operations
						label.IsHomeRectSelected = false;
						label.Selected = false;
					}
					else
					{
						label.Selected = b;
					}

					success = true;
				}
			}

			// The refit, and the undo record in the callers, happen only when at least one label
			// was restored.
			if (success)
			{
				RefitLabels();
			}

			return success;
		}


		/// <summary>
		/// Shows all labels and sets the LabelDisplayMask to show all
		/// </summary>

		public void ShowAll()
		{
			// The base runs first and then the mask is set, so the stored mask matches the labels
			// shown.
			base.ShowAll();
			(ChartPolicy as IGanttChartPolicy).LabelsDisplayMask = GanttLabelDisplayEnum.ShowAll;
		}


		/// <summary>
		/// Hides all labels and sets the LabelDisplayMask to hide all
		/// </summary>
		public void HideAll()
		{
			base.HideAll();
			(ChartPolicy as IGanttChartPolicy).LabelsDisplayMask = GanttLabelDisplayEnum.HideAll;
		}


		/// <summary>
		/// Called when one or more labels have changed in the GanttChart.
		/// Refits and repositions the labels, also updates the LabelManager if need be
		/// </summary>
		public override void OnLabelsChanged()
		{
			// notify session
			Session.RaiseLabelsChanged( this );

			// Labels are refit before the chart is repainted and before the manager's lists and
			// radio colours are refreshed.
			FitTestLabels();
			chart.Invalidate();

			//LabelManager-specific updates
			if (LabelManager.labelManagerCtrl != null)
			{
				//update LabelsManager
				LabelManager.labelManagerCtrl.UpdateCurrentListViewItems();
			}

			//update radio buttons (for dirty)
			LabelManager.RefreshRadioForeColor();
		}


		/// <summary>
		/// Updates the color of all the labels on the GanttChart
		/// </summary>
		public override void UpdateLabelTextColor()
		{
			RelocateLabels();
		}


		#endregion


		#region LabelManagerBase Members

		/// <summary>
		/// Fit tests the labels and makes sure they are properly placed
		/// </summary>
		public override int FitTestLabels()
		{
			int startAt = 0;
			try
			{
				// The fit test runs under a lock on the shared metafile Graphics. On success the
				// maximum fit test size is returned; on an exception an error is shown and
				// MaximumFontPoint is returned instead.
				lock(Session.MetafileGraphics.Graphics)
				{
					(chart as IGanttChartPolicy).FitTestTable.Locked = chart.LabelsLocked;
					this.PerformFitTest( chart.FitTestMaximumFontSize,
						chart.FitTestMinimumFontSize, 
						chart.FitTestFontSizeDecrement,
						chart.FitTestSmartPlaceMinimumFontSize,
						chart.FitTestQuotient );

					UpdateLabelManager(true);

					startAt = chart.FitTestMaximumFontSize;
				}
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage( ex, Resources.A_problem_during_Font_Size_Fit );
				startAt = chart.MaximumFontPoint;
			}
			return startAt;
		}




		/// <summary>
		/// Perfoms the fit test algorithm using the specified parameters
		/// </summary>
		protected override bool PerformFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, double desiredFitTestPercentage)
		{
			try
			{
				//start
				IGanttChartPolicy gantt = chart as IGanttChartPolicy;
				if (gantt != null)
				{
					RectangleF rData = ((ChartLayout)chart.ChartLayout).GetGanttTaskColRect();

					FitTestParameters ftHeaderLabels;
					FitTestParameters ftResourceHeaderLabels;
					FitTestParameters ftResourceLabels;

					// With labels locked, the stored header parameters are used instead of the
					// ones passed in.
					if (ChartPolicy.LabelsLocked )
					{
						ftHeaderLabels = gantt.FitTestTable.GetParameters(Resources.FitTestLabels_Header);
					}
					else
					{
						ftHeaderLabels = new FitTestParameters(
							fontPointMax, 
							fontPointMin,
							fontPointDecrement,
							chart.FitTestFontSizeSpread, 
							fontPointSmartPlaceMin,
							desiredFitTestPercentage,
							false);
					}

					int index = DoFitTest( gantt, rData, ftHeaderLabels.PointSizeBegin, ftHeaderLabels.PointSizeEnd,
						ftHeaderLabels.PointSizeDecrement, ftHeaderLabels.PointSizeRange);

					//set the fit test parameters
					ftHeaderLabels = new FitTestParameters(ftHeaderLabels);
					ftHeaderLabels.PointSizeBegin = index; 
					// The size DoFitTest settled on becomes the begin size for the description,
					// level number, date and task entries.
					gantt.FitTestTable.AddParamters(Resources.FitTestLabels_LevelDescription, ftHeaderLabels);
					gantt.FitTestTable.AddParamters(Resources.FitTestLabels_LevelNum, new FitTestParameters(ftHeaderLabels));
					gantt.FitTestTable.AddParamters(Resources.FitTestLabels_Date,  new FitTestParameters(ftHeaderLabels));
					gantt.FitTestTable.AddParamters(Resources.FitTestLabels_Task,  new FitTestParameters(ftHeaderLabels));

					//The header labels start one spread below the task labels
					ftHeaderLabels = new FitTestParameters(ftHeaderLabels);
					// Example: a task size of 14 and a spread of 2 give a header begin size of 12.
					ftHeaderLabels.PointSizeBegin = ftHeaderLabels.PointSizeBegin - chart.FitTestFontSizeSpread;
					gantt.FitTestTable.AddParamters(Resources.FitTestLabels_HeaderLabel, ftHeaderLabels);

					//Adjust the task rows to the remaining space
					AdjustTaskRowHeights( gantt, rData );
					// Task rows are recalculated after their heights change and before the
					// resource labels are fit.
					gantt.CalculateTasks();

					//Fit the resource header labels
					ftResourceHeaderLabels = gantt.FitTestTable.GetParameters(Resources.FitTestLabels_ResourceHeader);
					int headerPoints = DoFitTestResourceHeaderLabels( gantt, ftResourceHeaderLabels.PointSizeBegin, ftResourceHeaderLabels.PointSizeEnd);
					ftResourceHeaderLabels = new FitTestParameters(ftResourceHeaderLabels);
					ftResourceHeaderLabels.PointSizeBegin = headerPoints;
					gantt.FitTestTable.AddParamters(Resources.FitTestLabels_ResourceHeader, ftResourceHeaderLabels);

					//Fit the resource labels
					if (gantt.ShowResourceColumn != ResourceColumnSelection.None)
					{
						ftResourceLabels = (FitTestParameters)gantt.FitTestTable.GetParameters(Resources.FitTestLabels_ResourceLabel);
						int points = DoFitTestResourceColumn( gantt, ftResourceLabels.PointSizeBegin, ftResourceLabels.PointSizeEnd);
						ftResourceLabels = new FitTestParameters(ftResourceLabels);
						ftResourceLabels.PointSizeBegin = points;
						gantt.FitTestTable.AddParamters(Resources.FitTestLabels_ResourceLabel, ftResourceLabels);
					}

					//Take advantage of spread
					FitParameterSpread( gantt, chart.FitTestFontSizeSpread );
					// Milestone labels use two spreads below the task size, but never less than
					// the minimum. Example: a task size of 14 and a spread of 2 give 10; with a
					// minimum of 11 it becomes 11.
					int pointSpread = index- 2 * chart.FitTestFontSizeSpread;
					if (pointSpread < chart.FitTestMinimumFontSize)
						pointSpread = chart.FitTestMinimumFontSize;

					//Reposition the milestone labels
					PositionMilestoneLabels(gantt, pointSpread, chart.ChartLayout.GetGanttPlotRect() );
				}

				return true;
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError( "An error occured while performing the fit test.", ex );
				return false;
			}
		}



		/// <summary>
		/// Adjust the task row heights
		/// </summary>
		bool AdjustTaskRowHeights(IGanttChartPolicy gantt, RectangleF rectData)
		{
			float taskHgtTotal = 0F;

			//Get the total height of the task titles
			foreach (WizTask task in gantt.Tasks.Values)
			{
				if (!task.Visible)
					continue;
				taskHgtTotal += task.Size.Height;
			}

			//Figure out how much height is left over
			float overHeight = rectData.Size.Height - taskHgtTotal;

			//Make that number even
			overHeight = (float)Math.Floor((double)(overHeight / gantt.Tasks.Count/2));

			// overHeight is half of each task's share of the spare height, floored, and it is
			// counted over all tasks, hidden ones included. Example: with 600 units of space, 400
			// used by visible rows and 10 tasks, floor(200 / 10 / 2) = 10, so each row grows by 20
			// and its label sits 10 lower. When there is no spare height, the rows stay as
			// DoFitTest placed them.
			if (overHeight <= 0)
				return false;

			if (overHeight > 400)
				overHeight = 400;

			//Adjust the task row heights
			float yCoordNext = rectData.Top;

			// Tasks is indexed from 1. Hidden tasks are moved and grown too, and their heights
			// still advance yCoordNext; only visible labels are refit.
			for ( int i=1; i <= gantt.Tasks.Count; i++ )
			{
				WizTask task = gantt.Tasks[i] as WizTask;
				task.Location = new PointF( task.Location.X, yCoordNext );
				task.Size = new SizeF( task.Size.Width, task.Size.Height + (2*overHeight) );

				WizBulletLabel taskLabel = task.TaskLabel as WizBulletLabel;
				RectangleF layoutRect = taskLabel.HomeRect;
				layoutRect.Location = new PointF( layoutRect.Location.X, task.Location.Y + overHeight );
				taskLabel.HomeRect = layoutRect;

				if (task.Visible)
					taskLabel.FitInRange( float.IsNaN(taskLabel.FontSize) ? 0 : (int)taskLabel.FontSize );

				yCoordNext += task.Size.Height;
			}

			return true;
		}


		/// <summary>
		/// Peforms the fit test on the Tasks
		/// Return the point size used for the task labels
		/// </summary>
		int DoFitTest(IGanttChartPolicy gantt, RectangleF rectData,  int taskLabelPointBegin, int taskLabelPointEnd, int pointDecrement, int pointRange)
		{
			RectangleF rectDataLeft = rectData;
			bool allLabelsFit		= true;
			bool allResized			= true;
			int taskIndex			= 1;

			//Place the task labels one below the other
			for ( ; taskIndex <= gantt.Tasks.Count; taskIndex++ )
			{
				WizTask task = gantt.Tasks[taskIndex] as WizTask;
				// Every task starts hidden and is shown only once its label has fit, so the tasks
				// left after a break stay hidden.
				task.Visible = false;
				WizBulletLabel taskLabel = task.TaskLabel as WizBulletLabel;

				//Lower levels use a smaller point size and a deeper indentation
				int points = task.ColumnIndex < 2 ? taskLabelPointBegin : taskLabelPointBegin - pointRange;
				double indentFactor = task.ColumnIndex > 1 ? 1.75 : 1.0;

				// Example: a column 1 task at 12 points gets 100 + 1.0 * 1 * 12 * 20 = 340, and a
				// column 2 task at 10 points gets 100 + 1.75 * 2 * 10 * 20 = 800.
				taskLabel.Indentation = 100 + (int)(indentFactor * task.ColumnIndex * points * 20d);
				if (taskLabel.IsTextChanged)
					taskLabel.WordWrap = true;
				allLabelsFit = DoFitTestOnOneTask( taskLabel, rectDataLeft, points );

				//Adjust the rectangle
				rectDataLeft.Y += taskLabel.Size.Height;
				rectDataLeft.Height -= taskLabel.Size.Height;

				//See if all the task rectangles fit
				allLabelsFit = allLabelsFit && (rectDataLeft.Height >= 0);
				// A user-resized label keeps its size, so when every label is resized, shrinking
				// cannot help and the retry below is skipped.
				if (!taskLabel.IsResized)
					allResized = false;

				if (!allLabelsFit)
					break;

				//Position and size the task row
				task.Visible = true;
				task.Location = new PointF( ((ChartLayout)chart.ChartLayout).ChartBorder.X, taskLabel.Location.Y );
				task.Size = new SizeF( ((ChartLayout)chart.ChartLayout).ChartBorder.Width, taskLabel.Size.Height );
			}

			//Task titles Fit
			if (allLabelsFit)
				return taskLabelPointBegin;

			//If not try a smaller point size
			if (!allResized && taskLabelPointBegin - pointRange > taskLabelPointEnd)
			{
				// A smaller size is tried only while some label is not user-resized and the
				// lower-level size would still be above the end size. Example: begin 14, range 2,
				// end 8 and decrement 1 try 14, 13, 12, 11 and 10; at 10, 10 - 2 = 8 is no longer
				// above 8, so the rows that don't fit are hidden. Each retry uses the whole
				// rectangle again, and with no height the current size is returned without hiding
				// anything.
				if (rectData.Height > 0)
					return DoFitTest(gantt, rectData, taskLabelPointBegin - pointDecrement, taskLabelPointEnd, pointDecrement, pointRange);

				return taskLabelPointBegin;
			}

			//Hide the tasks that don't fit
			while (taskIndex <= gantt.Tasks.Count)
				(gantt.Tasks[taskIndex++] as WizTask).Visible = false;

			return taskLabelPointBegin;
		}


		/// <summary>
		/// Does fit test on one task.
		/// Return true if the label fits, otherwise returns false.
		/// </summary>
		bool DoFitTestOnOneTask(WizBulletLabel taskLabel, RectangleF rectDataLeft, int pointSize)
		{
			taskLabel.HomeRect = rectDataLeft;

			// Labels the user resized keep their own size and always count as fitting. If they
			// overflow they are smart placed instead, so they never push the point size down.
			if (!taskLabel.IsResized)
				return taskLabel.FitInRange( pointSize );

			//Keep the size the user gave it
			int fontSize = float.IsNaN(taskLabel.FontSize) ? 0 : (int)taskLabel.FontSize;
			// A NaN font size is treated as 0.
			if (!taskLabel.FitInRange( fontSize ))
				taskLabel.SmartPlace( fontSize );

			return true;
		}

		/// <summary>
		/// Fits the task title and the resource header labels
		/// </summary>
		int DoFitTestResourceHeaderLabels(IGanttChartPolicy gantt, int fontPointMax, int fontPointMin)
		{
			try
			{
				ArrayList labels = new ArrayList(){ gantt.TaskTitleLabel };
				labels.AddRange( gantt.GetResourceHeaderLabels() );
				return DoFitTestOccurence( labels, fontPointMax, fontPointMin );
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage( ex, Resources.A_problem_during_Font_Size_Fit );
				return fontPointMin;
			}
		}

		/// <summary>
		/// Fit test the occurences
		/// </summary>
		static int DoFitTestOccurence(ArrayList alLabels, int pointSizeMax, int pointSizeMin ) {
			try {
				int pointMax = 0;
				int pointMin = 0;
				// If the maximum is below the minimum, it is raised to the minimum, so at least
				// one size is tried.
				pointSizeMax = Math.Max( pointSizeMax, pointSizeMin );

				//Okay, just how big this font can we get and still fit the labels?
				for (int point = pointSizeMax; point >= pointSizeMin; point--)
				{
					// Sizes are tried from the largest down in steps of one point, and the first
					// size at which every automatic label fits is returned. Resized labels keep
					// their size and user-modified labels are fit on their own, so neither decides
					// the result.
					bool allLabelsFit = true;
					foreach (IWizLabel l in alLabels) {
						if ( l.IsResized ){
							l.FitInRange( (int)l.FontSize );
							continue;
						}
						if (l.IsUserModified) {
							l.FitOrSmartPlace( pointSizeMax, pointSizeMin, 1, 1, pointSizeMin );
							continue;
						}
						if ( !LabelManager.FitTestLabel( l, point, point, 1, pointSizeMin, ref pointMax, ref pointMin, false )  && point > pointSizeMin - 1 ) {
							allLabelsFit = false;
							break;
						}
					}
					if ( allLabelsFit ) return point;
				}
				//Didn't fit at any size
				foreach (IWizLabel l in alLabels) {
					// When no size fits, every label in the list is marked unplaced and 0 is
					// returned; callers treat 0 as "no size found".
					l.MakeUnplaced();
				}
				return 0 ;
			}
			catch (Exception ex)
			{
				LabelManager.ShowFitTestErrorMessage( ex, Resources.A_problem_during_Font_Size_Fit );
				return pointSizeMin;
			}
		}


		/// <summary>
		/// Positions the milestone labels properly
		/// </summary>
		static void PositionMilestoneLabels(IGanttChartPolicy gantt, int pointSize, RectangleF timeLineRect )
		{
			try {
				foreach (WizTask t in gantt.Tasks.Values)
				{
					if (!t.Visible)
						continue;

					foreach (IWizOccurence occ in t.Occurrences.Values) {
						WizTimeLine timeline = occ as WizTimeLine;

						if (timeline != null) {
							//Fit the labels
							FitTimeLine( timeline, pointSize );
							// Timeline labels are marked placed whatever the fit result.
							timeline.StartDateLabel.MakePlaced();
							timeline.EndDateLabel.MakePlaced();
							timeline.DurationLabel.MakePlaced();
							timeline.CustomLabel.MakePlaced();

							continue;
						}

						int pointMax = 0;
						int pointMin = 0;
						WizMilestone milestone = occ as WizMilestone;
						IWizLabel dateLabel = milestone.StartDateLabel;

						dateLabel.Recalculate( dateLabel.HomeRect, ContentAlignment.TopCenter );

						//Fit the labels
						if (!LabelManager.FitTestLabel( dateLabel, pointSize, pointSize, 1, pointSize, ref pointMax, ref pointMin, false ))
						{
							dateLabel.SmartPlace( pointSize, pointSize );
							dateLabel.MakePlaced();
						}

						// Manual labels stay where they are. Automatic ones are pulled back inside
						// the plot rectangle on the left, then on the right.
						if (!dateLabel.IsManualLabel)
						{
							//Keep the label inside the timeline on the left
							PointF p = dateLabel.Location;
							if (p.X < timeLineRect.Left)
							{
								PointF loc = new PointF(timeLineRect.Left, dateLabel.Location.Y);
								RectangleF rect = new RectangleF( loc,  dateLabel.HomeRect.Size );
								dateLabel.Recalculate( rect, ContentAlignment.TopLeft );
								dateLabel.Reposition( rect.Location );
							}

							//and on the right
							if (dateLabel.LabelRect.Right > timeLineRect.Right)
							{
								RectangleF r = dateLabel.LabelRect;
								// The label moves left by exactly the overflow. Example: a right
								// edge at 520 with the plot ending at 500 moves it 20 to the left.
								r.Offset( timeLineRect.Right - dateLabel.LabelRect.Right, 0 );
								dateLabel.Recalculate( r, ContentAlignment.TopRight );
								dateLabel.Reposition( r.Location );
							}
						}

						//Fit the custom label
						if (!LabelManager.FitTestLabel( milestone.CustomLabel, pointSize, pointSize, 1, pointSize, ref pointMax, ref pointMin, false ))
						{
							milestone.CustomLabel.SmartPlace( pointSize, pointSize );
							milestone.CustomLabel.MakePlaced();
						}
					}
				}
			}
			catch (Exception ex)
			{
				LabelManager.ShowFitTestErrorMessage( ex, Resources.A_problem_during_Font_Size_Fit );
			}
		}


		/// <summary>
		/// Fits the start, end and duration labels of the timeline
		/// </summary>
		static void FitTimeLine(WizTimeLine timeline, int pointSize)
		{
			// Custom and duration labels are always fit at the given size or smart placed.
			FitLabels( new ArrayList(2){(object)timeline.CustomLabel,timeline.DurationLabel}, pointSize, true );

			IWizLabel start = timeline.StartDateLabel;
			IWizLabel end = timeline.EndDateLabel;

			start.ContentAlignment = ContentAlignment.TopLeft;
			end.ContentAlignment = ContentAlignment.TopRight;

			bool startIsManual = start.IsManualLabel;
			bool endIsManual = end.IsManualLabel;

			if (!startIsManual)
				start.FitOrSmartPlace( pointSize, pointSize, 1, 1, pointSize );
			if (!endIsManual)
				end.FitOrSmartPlace( pointSize, pointSize, 1, 1, pointSize );
			if (startIsManual || endIsManual) return;

			// Start and end are pushed apart when the start label's right edge comes within 40 *
			// pointSize of the end label. Example: at 10 points the gap must be 400 units;
			// otherwise start moves 200 left of its location and end moves 200 right of its home
			// rect. If either label is manual, this step is skipped.
			bool fitStart = ( start.HomeRect.Left + start.Size.Width > end.Location.X - 40 * pointSize ) ? false : true;
			if (fitStart) return;

			RectangleF rect = new RectangleF( new PointF( start.Location.X - 20 * pointSize, start.HomeRect.Top ), start.HomeRect.Size );
			start.Recalculate( rect,ContentAlignment.TopRight );
			start.Reposition( rect.Location );
			rect = new RectangleF( new PointF( end.HomeRect.Left + 20 * pointSize, end.HomeRect.Top ), end.HomeRect.Size );
			end.Recalculate( rect,ContentAlignment.TopLeft );
			end.Reposition( rect.Location );
		}


		/// <summary>
		/// Fits the given labels at the given point size
		/// </summary>
		static void FitLabels( ArrayList alLabels, int fontPointMax, bool forceResize )
			{
				foreach (IWizLabel label in alLabels)
				{
					if (!label.Visible)
						continue;

					// Resized or edited labels keep their current font size. With forceResize
					// false, the other labels go through FitInRange at the given size instead of
					// FitOrSmartPlace.
					if (label.IsResized || label.IsTextChanged)
					{
						label.FitInRange( (int)label.FontSize );
						continue;
					}

					if (forceResize)
						label.FitOrSmartPlace( fontPointMax, fontPointMax, 1, 1, fontPointMax );
					else
						label.FitInRange( fontPointMax, true );
				}
			}


		/// <summary>
		/// Fits the resource labels in the resoure column
		/// </summary>
		int DoFitTestResourceColumn( IGanttChartPolicy chartPolicy, int fontPointMax, int fontPointMin)
		{
			int startAt			= fontPointMax;
			try
			{
				//get resource labels
				ArrayList labels	= new	ArrayList(chartPolicy.Tasks.Count);

				foreach (WizTask task in chartPolicy.Tasks.Values)
				{
					if (!task.Visible)
						continue;

					// A task has two resource slots, 0 and 1; empty slots are skipped.
					for( int i = 0; i < 2; i++ )
					{
						if (!task.HasResource( i ))
							continue;
						IWizLabel resourceLabel = task.GetResourceLabel( i );

						if (resourceLabel.IsResized)
						{
							resourceLabel.FitInRange( (int)resourceLabel.FontSize );
							continue;
						}

						if (resourceLabel.IsUserModified)
							resourceLabel.FitOrSmartPlace( fontPointMax, fontPointMin, 1, 1, fontPointMin  );
						else
							labels.Add( task.GetResourceLabel( i ) );
					}
				}

				// With no automatic resource labels, the maximum size is returned unchanged.
				if (labels.Count > 0 )
				{
					startAt			= DoFitTestOccurence(labels, fontPointMax, fontPointMin);
				}
			}
			catch (Exception ex)
			{
				LabelManager.ShowFitTestErrorMessage( ex, Resources.A_problem_during_Font_Size_Fit );
			}
			return startAt;
		}

		/// <summary>
		/// Adjust the header parameters to take advantage of the additional space
		/// </summary>
		void FitParameterSpread( IGanttChartPolicy gantt, int spread)
		{
			try
			{
				//Get the parameters
				FitTestParameters fitParameters		= gantt.FitTestTable.GetParameters( Resources.FitTestLabels_HeaderLabel );
				FitTestParameters fitParameters2	= gantt.FitTestTable.GetParameters( Resources.FitTestLabels_KeyHeader );

				int pointSizeReset			= fitParameters.PointSizeBegin;
				int pointSizeResetFollower	= fitParameters2.PointSizeBegin;

				ArrayList alLabels			= gantt.GetHeaderLevel1Labels();
				ArrayList alLabels2			= gantt.GetHeaderLevel2Labels();

				//The first and the last labels of each level are fit on their own
				ArrayList alIdealLabels		= new ArrayList();
				// The first and last level 1 labels are fit apart from the rest when there are at
				// least two of them; level 2 needs at least three. The second RemoveAt sees the
				// shortened list, so it drops the original last label.
				if (alLabels.Count > 1)
				{
					IWizLabel label		= alLabels[0] as IWizLabel;
					if (label.IsUserModified && !label.IsResized)
						label.FitOrSmartPlace( pointSizeReset, fitParameters.PointSizeEnd, fitParameters.PointSizeDecrement, 1, fitParameters.PointSizeEnd );
					else
						alIdealLabels.Add( label );

					label				= alLabels[alLabels.Count-1] as IWizLabel;
					if (label.IsUserModified && !label.IsResized)
						label.FitOrSmartPlace( pointSizeReset, fitParameters.PointSizeEnd, fitParameters.PointSizeDecrement, 1, fitParameters.PointSizeEnd );
					else
						alIdealLabels.Add( label );

					alLabels.RemoveAt(0);
					alLabels.RemoveAt(alLabels.Count-1);
				}

				ArrayList alIdealLabels2	= new ArrayList();
				if (alLabels2.Count > 2)
				{
					IWizLabel label		= alLabels2[0] as IWizLabel;
					if (label.IsUserModified && !label.IsResized)
						label.FitOrSmartPlace( pointSizeReset, fitParameters.PointSizeEnd, fitParameters.PointSizeDecrement, 1, fitParameters.PointSizeEnd );
					else
						alIdealLabels2.Add( label );

					label				= alLabels2[alLabels2.Count-1] as IWizLabel;
					if (label.IsUserModified && !label.IsResized)
						label.FitOrSmartPlace( pointSizeReset, fitParameters.PointSizeEnd, fitParameters.PointSizeDecrement, 1, fitParameters.PointSizeEnd );
					else
						alIdealLabels2.Add( label );

					alLabels2.RemoveAt(0);
					alLabels2.RemoveAt(alLabels2.Count-1);
				}

				if (alLabels2.Count > 0)
				{
					//The first level stays one spread above the second level
					for (int point = fitParameters2.PointSizeBegin; point >= fitParameters.PointSizeEnd; point = pointSizeResetFollower - 1)
					{
						// Level 2 is fit first, and level 1 is then tried exactly one spread above
						// it. If level 1 can't reach that size, level 2 is retried one point below
						// its result. Example: with a spread of 2, level 2 fits at 10 and level 1
						// is tried from 12; if level 1 fits only at 11, level 2 is retried from 9.
						// A level 2 result of 0 makes the next point -1, which ends the loop.
						pointSizeResetFollower = DoFitTestOccurence( alLabels2, point, fitParameters2.PointSizeEnd );

						// When level 2 did not fit, level 1 starts one spread above level 2's end
						// size.
						if (pointSizeResetFollower == 0)
							pointSizeReset = fitParameters2.PointSizeEnd + spread;
						else
							pointSizeReset = pointSizeResetFollower + spread;

						pointSizeReset = DoFitTestOccurence( alLabels, pointSizeReset, fitParameters2.PointSizeEnd + spread );

						if (pointSizeReset == pointSizeResetFollower + spread)
							break;
					}
				}
				else
					pointSizeReset = DoFitTestOccurence( alLabels, fitParameters.PointSizeBegin, fitParameters.PointSizeEnd );

				//Setup/use secondary parameters
				RecalculateSpecialFontSizes(alIdealLabels, pointSizeReset);
				// With no level 2 labels, pointSizeResetFollower keeps the stored KeyHeader begin
				// size.
				RecalculateSpecialFontSizes(alIdealLabels2, pointSizeResetFollower);

				fitParameters					= new FitTestParameters(fitParameters);
				fitParameters.PointSizeBegin	= pointSizeReset;
				((FitTestParametersTable)gantt.FitTestTable).AddParamters(Resources.FitTestLabels_HeaderLabel, fitParameters);
				fitParameters2					= new FitTestParameters(fitParameters2);
				fitParameters2.PointSizeBegin	= pointSizeResetFollower;
				((FitTestParametersTable)gantt.FitTestTable).AddParamters(Resources.FitTestLabels_KeyHeader, fitParameters2);
			}
			catch (Exception ex)
			{
				ShowFitTestErrorMessage( ex, Resources.A_problem_during_Font_Size_Fit );
			}
		}

		/// <summary>
		/// Recalculates the special font sizes and ultimate placement for the given labels
		/// </summary>
		void RecalculateSpecialFontSizes(ArrayList alIdealLabels, int pointSizeReset )
		{
			IWizLabel zero	= null;
			IWizLabel secondary = null;
			float fontSize	= 0.0F;

			if (alIdealLabels.Count > 0)
			{
				zero = (WizLabel)alIdealLabels[0];
				fontSize = zero.SpecialFontSize ?? zero.FontSize;
			}

			if (alIdealLabels.Count > 1)
			{
				secondary	= (WizLabel)alIdealLabels[1];
				float size	= secondary.SpecialFontSize ?? secondary.FontSize;

				fontSize	= Math.Min(fontSize, size);
			}
	
								
			// A size of 0 means the level did not fit; the end labels then share the smaller of
			// their two sizes. Example: 9 and 11 give 9 for both. Otherwise the special size is
			// cleared.
			if (pointSizeReset == 0)
			{
				if (zero != null)
					zero.SpecialFontSize		= fontSize;
				if (secondary != null)
					secondary.SpecialFontSize	= fontSize;
			}
			else
			{
				if (zero != null)
					zero.SpecialFontSize		= null;
				if (secondary != null)
					secondary.SpecialFontSize	= null;
			}

			//Adjust labels
			FitLabels(alIdealLabels, pointSizeReset, false);

			// When the level did not fit, the font size is set to the shared special size after
			// fitting.
			if (pointSizeReset == 0)
			{
				if (zero != null)
					zero.FontSize = zero.SpecialFontSize.Value;
				if (secondary != null)
					secondary.FontSize = secondary.SpecialFontSize.Value;
			}
		}


		#endregion


		#region LabelListView callbacks
		/// <summary>
		/// Calculate the Labels
		/// </summary>
		public override void CalculateLabels()
		{
			try
			{
			}
			finally
			{
				base.CalculateLabels();
			}
		}


		/// <summary>
		/// Update the Annotated Labels color
		/// </summary>
		public override void UpdateAnnontatedLabelsColor()
		{
		}


		/// <summary>
		/// Annotate the Labels
		/// </summary>
		public override void Annotate()
		{
		}


		/// <summary>
		/// Annotate the unplaced Labels
		/// </summary>		
		public override void AnnotateAllUnplaced()
		{
		}


		#endregion


		#region Windows Methods

		/// <summary>
		/// Update the label manager UI
		/// </summary>
		protected override void UpdateLabelManagerListView()
		{
			IGanttChartPolicy gantt = chart as IGanttChartPolicy;

			//add all the occurrence level labels
			foreach (WizTask t in gantt.Tasks.Values)
			{
				// Only visible tasks are listed, and a task row with an empty name is left out.
				if (!t.Visible)
					continue;
				//Add the Task label
				if( t.Name != string.Empty ) AddNewLabelLVTaskItem( LabelManagerListViewsEnum.ListView2, t );
				switch( gantt.ShowResourceColumn ) {
				case ResourceColumnSelection.Both:
				// Both and Auto list both resource slots; null labels are dropped by
				// AddNewLabelLVResourceItems.
				case ResourceColumnSelection.Auto:
					AddNewLabelLVResourceItems(LabelManagerListViewsEnum.ListView3, t, t.GetResourceLabel( 0 ));
					AddNewLabelLVResourceItems(LabelManagerListViewsEnum.ListView3, t, t.GetResourceLabel( 1 ));
					break;
				case ResourceColumnSelection.Column1:
					AddNewLabelLVResourceItems(LabelManagerListViewsEnum.ListView3, t, t.GetResourceLabel( 0 ));
					break;
				case ResourceColumnSelection.Column2:
					AddNewLabelLVResourceItems(LabelManagerListViewsEnum.ListView3, t, t.GetResourceLabel( 1 ) );
					break;
				}

				foreach (IWizOccurence occ in t.Occurrences.Values)
				{
					if (!occ.Visible)
						continue;

					IWizLabel[] labels = occ.GetAllLabels();

					for (int i = 0; i < labels.Length; i++)
					{
						IWizLabel label = labels[i];
						AddNewLabelLVOccuranceItem(LabelManagerListViewsEnum.ListView4,t, label);
					}
				}
			}
			
			//add header and header2 labels
			foreach (IWizLabel l in gantt.GetHeaderLabels())
			{
				LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView1, l.Description, l);
			}

			LabelManager.labelManagerCtrl.UpdateLists();
		}


		/// <summary>
		/// Adds label specific information to the listview
		/// </summary>
		protected static void AddNewLabelLVTaskItem(LabelManagerListViewsEnum listview, WizTask t)
		{
			try
			{
				string[] subItems = new string[4];

				//Task Row Label
					subItems[0] = t.TaskLabel.Description;
					subItems[1] = t.Name;
					subItems[2] = t.TaskLabel.Text;
					subItems[3] = t.TaskLabel.StatusAsString;
				LabelManager.labelManagerCtrl.AddListViewItem(listview, t.TaskLabel, subItems);
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage( ex.Message);
			}
		}


		/// <summary>
		/// Adds label specific information to the listview
		/// </summary>
		protected static void AddNewLabelLVResourceItems(LabelManagerListViewsEnum listview, WizTask t, IWizLabel resourceLabel)
		{
			try
			{
				if( resourceLabel == null ) return;
				string[] subItems = new string[4];
				subItems[0] = resourceLabel.Description;
				subItems[1] = t.Name;
				subItems[2] = resourceLabel.Text;
				subItems[3] = resourceLabel.StatusAsString;
				LabelManager.labelManagerCtrl.AddListViewItem(listview, resourceLabel, subItems );
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage( ex.Message);
			}
		}


		/// <summary>
		/// Adds label specific information to the listview
		/// </summary>
		protected static void AddNewLabelLVOccuranceItem(LabelManagerListViewsEnum listview, WizTask t, IWizLabel label)
		{
			try
			{
				string[] subItems = new string[4];
				subItems[0] = label.Description;
				subItems[1] = t.Name;
				subItems[2] = label.Text;
				subItems[3] = label.StatusAsString;
				LabelManager.labelManagerCtrl.AddListViewItem(listview, label, subItems );
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage( ex.Message);
			}
		}


		/// <summary>
		/// Initialize the listviews of the label manager
		/// </summary>
		protected override void InitializeListViews()
		{
			ArrayList columnHeaders;

			//initialize HEADER label managers: 1 Listview of 3 columns
			columnHeaders = new ArrayList();
			// List views 1 to 4 hold header, task, resource and occurrence labels, matching
			// UpdateLabelManagerListView. Column widths are fractions of the view width.
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Type, 0.33, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status));
			LabelManagerCtrlListViewDetails details = new LabelManagerCtrlListViewDetails(null, columnHeaders);
			LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView1, details);

			//initialize label manager for Task Labels
			columnHeaders = new ArrayList();
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Type,  0.25, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Task,  0.25, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Label1,  0.25, ColumnDataType.String, LabelViewColumnType.LabelText));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Status,  0.25, ColumnDataType.String, LabelViewColumnType.Status));
			details = new LabelManagerCtrlListViewDetails(null, columnHeaders);
			LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView2, details);

			//initialize label manger for Column Resources Labels
			columnHeaders = new ArrayList();
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Type,  0.25, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Task, 0.25, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Label1, 0.25, ColumnDataType.String, LabelViewColumnType.LabelText));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Status,  0.25, ColumnDataType.String, LabelViewColumnType.Status));
			details = new LabelManagerCtrlListViewDetails(null, columnHeaders);
			LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView3, details);


			//initialize the LabelManager for Occurrence Labels
			columnHeaders = new ArrayList();
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Type,  0.25, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Task,  0.25, ColumnDataType.String, LabelViewColumnType.Other));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Label1,  0.25, ColumnDataType.String, LabelViewColumnType.LabelText));
			columnHeaders.Add(new LabelManagerCtrlItem(Resources.Status,  0.25, ColumnDataType.String, LabelViewColumnType.Status));
			details = new LabelManagerCtrlListViewDetails(null, columnHeaders);
			LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView4, details);


			LabelManager.labelManagerCtrl.SetMiscIcon( ChartTypeEnum.GanttChart );
		}

		public override void saveButtonsLayout()
		{
			if (LabelManager.labelManagerCtrl == null)
				return;

			// The 4 matches the four list views and the four button texts.
			LabelManager.labelManagerCtrl.SaveControlButtonLayout( 4 );
		}
		/// <summary>
		/// Refresh the Label Manager Control
		/// </summary>
		protected override void RefreshLabelManagerUI()
		{
			if (LabelManager.labelManagerCtrl == null)
				return;

			try
			{
				base.RefreshLabelManagerUI();

				LabelManager.labelManagerCtrl.SetupControlButtons( headerButtonText, taskButtonText, resourceButtonText, milestoneButtonText, 4);
			}
			catch {}

		}

		/// <summary>
		/// don't do anything really
		/// </summary>
		protected override void RelocateLabels(){
		}


		/// <summary>
		/// Gets all the labels possibly annotated
		/// </summary>
		/// <returns>an ArrayList containing IWizLabels</returns>
		protected override ArrayList GetAllLabels()
		{
			ArrayList labels;
			IGanttChartPolicy gantt;
			labels = new ArrayList();
			gantt = chart as IGanttChartPolicy;
			// A chart that is not a Gantt chart gives an empty list. Unlike the list view, this
			// includes hidden tasks and occurrences.
			if (gantt == null)
				return labels;
			labels.AddRange( gantt.GetHeaderLabels() );
			labels.AddRange( gantt.GetResourceLabels() );
			foreach ( WizTask task in gantt.Tasks.Values ) {
				labels.Add( task.TaskLabel );
				foreach (IWizOccurence occ in task.Occurrences.Values) {
					labels.AddRange( occ.GetAllLabels() );
				}
			}
			return labels;
		}


		#endregion Windows Methods
	}
}
