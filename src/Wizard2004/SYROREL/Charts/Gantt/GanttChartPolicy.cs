/*
 * Turns a grid of spreadsheet cells into a Gantt chart, then lays it out, draws it and edits it.
 * Row 0 holds the headers. Each later row is one task: its name sits in one of columns 0–3, up to
 * two resource names sit in columns 4–5, and from column 6 on each pair of columns gives the start
 * and end value of one occurrence. UpdateChartObjects reads the header row, rebuilds the task list
 * (a SortedList keyed by row) and each task's occurrences, then refreshes the date range.
 * RecalculateChart positions the header, date line and labels, and Draw paints shading, tasks,
 * gridlines and borders in that order. Validation keeps a single error string that later problems
 * overwrite, and the style setters act on a selection list that AddSelectedSegmentOrSeries keeps
 * to one object type.
 */
namespace SYROREL.Charts.Gantt
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Runtime.Serialization;
	using Wizard2004;

	/// <summary>
	/// Subclasses pick absolute or relative dates by implementing IAbsoluteDates or IRelativeDates,
	/// and supply GetCellData and ValidateDate; the reading and drawing code here branches on those
	/// interfaces.
	/// </summary>
	[Serializable]
	public abstract class GanttChartPolicy : ChartPolicy, ISerializable, IGanttChartPolicy
	{
		// The label display menu items of a Gantt chart (ChangeLabelDisplay, UpdateLabelMenu).
		public const string MAIN_MENU_DISPLAY_ALL = "menuGanttLabelsDisplayAll";
		public const string MENU_ITEM_HIDE_ALL = "menuGanttLabelsHideAll";
		public const string MENU_ITEM_DATE = "menuGanttLabelsDate";
		public const string MENU_ITEM_START_DATE = "menuGanttLabelsStartDate";
		public const string MENU_ITEM_END_DATE = "menuGanttLabelsEndDate";
		public const string MENU_ITEM_DURATION = "menuGanttLabelsDuration";
		public const string MENU_ITEM_MILESTONE_DATE = "menuGanttLabelsMilestoneDate";
		public const string MENU_ITEM_MILESTONE_LABEL = "menuGanttLabelsMilestoneLabel";
		public const string MENU_ITEM_TIMELINE_LABEL = "menuGanttLabelsTimeLineLabel";

		/// <summary>
		/// The same label menu items under the names the context menu code uses.
		/// </summary>
		private static class Resource
		{
			public const string MENU_LABELS_START_DATE = MENU_ITEM_START_DATE;
			public const string MENU_LABELS_END_DATE = MENU_ITEM_END_DATE;
			public const string MENU_LABELS_DUARATION = MENU_ITEM_DURATION;
			public const string MENU_LABELS_MILESTONE_DATE = MENU_ITEM_MILESTONE_DATE;
			public const string MENU_LABELS_MILESTONE_LABEL = MENU_ITEM_MILESTONE_LABEL;
			public const string MENU_LABELS_TIMELINE_LABEL = MENU_ITEM_TIMELINE_LABEL;
		}

		/// <summary>
		/// The constructor body assigns nothing, but field initializers still run: drawChart starts
		/// true and hasResources holds two false entries.
		/// </summary>
		public GanttChartPolicy()
		{
		}

		/// <summary>
		/// Restores the fields this class declares from the serialized values.
		/// </summary>
		protected GanttChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
		    // No base constructor taking the serialization info is called, so the implicit
		    // parameterless ChartPolicy constructor runs before this restore.
		    FieldCopy.Restore(this, typeof(GanttChartPolicy), info);
		}

		/// <summary>
		/// A copy of the given chart: the base chart's copy plus the fields this class declares.
		/// </summary>
		protected GanttChartPolicy(GanttChartPolicy other)
			: base(other)
		{
			// Runs after the base copy constructor, so fields of both levels are set when the body
			// ends.
			FieldCopy.Copy(this, other, typeof(GanttChartPolicy));
		}

		/// <summary>
		/// Puts the cell at [row, col] of the data array; a cell outside the array is left out.
		/// </summary>
		private static void HashAdd(DataCell[,] dataArray, long row, long col, DataCell cell)
		{
			// Both indices are checked against the array's own dimensions. For example, with a 3×5
			// array a cell at row 3 or column 5 is silently dropped.
			if (row >= 0 && row < dataArray.GetLength(0) && col >= 0 && col < dataArray.GetLength(1))
			{
				dataArray[row, col] = cell;
			}
		}

		/// <summary>
		/// Two resource columns are read from each row: columns RESOURCES_START_COL and
		/// RESOURCES_START_COL + 1.
		/// </summary>
		public const int MAX_RESOURCE_COLUMNS = 2;
		/// <summary>
		/// Task names are searched in columns 0 to TASKS_LEVELS - 1. The column where the name is
		/// found becomes the task's level and bullet index.
		/// </summary>
		public const int TASKS_LEVELS = 4;
		/// <summary>
		/// Occurrences are read in column pairs starting here: 6–7, 8–9, and so on, start value
		/// first.
		/// </summary>
		public const int OCCURRENCES_START_COL = 6;
		/// <summary>
		/// Resource names and titles are read from columns 4 and 5, just before the occurrence
		/// columns.
		/// </summary>
		public const int RESOURCES_START_COL = 4;
		private static string TASK_TITLE = Wizard2004.Resources.Task;
		private static string ResourceTitle = Resources.Resource;
		private const int BORDER_PADDING = 4;

		/// <summary>
		/// Chooses which resource columns appear. Auto shows a column only if some task row has a
		/// value in it, as recorded in hasResources.
		/// </summary>
		protected ResourceColumnSelection showResourceColumn;
		/// <summary>
		/// Bit flags for the occurrence label kinds. Menu toggles flip one bit with XOR, while
		/// Display All and Hide All overwrite the whole mask.
		/// </summary>
		private GanttLabelDisplayEnum labelsDisplayMask;

		/// <summary>
		/// Indexed by resource column 0 or 1. The texts come from row 0, columns 4 and 5.
		/// </summary>
		protected IWizLabel[] resourceTitleLabels;
		protected ContentAlignment[] resourcesAlignment;

		protected bool displayTaskDataAreaGridlines;
		protected bool displayResourceDataAreaGridlines;
		protected bool displayHorizTimelineDataAreaGridlines;	//gantt only
		protected HeaderTypeEnum displayVertTimelineDataAreaGridlines;
		protected DatesFormatEnum dateFormatType;

		protected WizHeader header;
		/// <summary>
		/// Keys are spreadsheet row indices and values are WizTask objects. The list is replaced as
		/// a whole by GetTasksFromSpreadsheet, InsertEmptySeries and DeleteEmptySeries rather than
		/// edited in place.
		/// </summary>
		protected SortedList tasks;

		/// <summary>
		/// When true, UpdateDateRange replaces rangeStartDate and rangeEndDate with the smallest
		/// and largest occurrence values.
		/// </summary>
		protected bool useAutoDateRange;
		/// <summary>
		/// The range setters also push these values to the header. RecalculateChart uses them to
		/// decide whether the date line is visible.
		/// </summary>
		protected long rangeStartDate;
		protected long rangeEndDate;
		protected IWizLabel taskTitleLabel;

		/// <summary>
		/// Null means no date line is shown. DisplayTodayLine reports and sets the line by testing
		/// for and assigning null.
		/// </summary>
		protected WizDateLine dateLine;

		protected ShadingTypeEnum shadingType;
		/// <summary>
		/// Read only when shadingType is Manual; serialization and comparison also skip it
		/// otherwise.
		/// </summary>
		protected WizTimePeriod customShadingPeriod;

		/// <summary>
		/// Indexed by the task's level column (0–3) when an existing task is refreshed. GetBullet
		/// returns a blank bullet for indices past the end.
		/// </summary>
		private Bullet[] bullets;

		private FitTestParametersTable fitTestParameters;

		private static string MSG_GANTT_INVALID_TIMELINE = Wizard2004.Resources.Invalid_Start_date_past_End_da;
		private static string MSG_GANTT_NEGATIVE_DATA = Wizard2004.Resources.Negative_values_are_not_allowe;
		private static string MSG_GANTT_IGNORED_DATES = Wizard2004.Resources.Dates_ignored_in_Relative_Gant;

		/// <summary>
		/// ChartHasDrawableData requires this flag as well as at least one task before Draw paints
		/// anything.
		/// </summary>
		private bool drawChart = true;
		/// <summary>
		/// One flag per resource column. Each flag is cleared at the start of
		/// GetTasksFromSpreadsheet and set when any row has a cell in that column.
		/// </summary>
		private bool[] hasResources = new bool[MAX_RESOURCE_COLUMNS];
		/// <summary>
		/// An empty string means the data is valid. It is reset in UpdateChartObjects, and each
		/// problem found while reading occurrences overwrites it, so the last problem found is the
		/// one reported.
		/// </summary>
		private string _validationError = String.Empty;

		/// <summary>
		/// Converts a cell to a numeric date value and its display text. The caller treats values
		/// of 0 or below as "no date" for that cell.
		/// </summary>
		protected abstract void GetCellData(DataCell cell, out long cellValue, out string cellText);

		/// <summary>
		/// A false result makes GetTaskOccurrencesFromSpreadsheet store the message and build no
		/// occurrence for that column pair.
		/// </summary>
		protected abstract bool ValidateDate(long cellValue, out string message);

		#region Serialization
		/// <summary>
		/// Writes every field under a fixed key. taskTitleLabel and resourceTitleLabels must be
		/// non-null, because their Text and Length are read. The resource titles go under
		/// "foundResourceTitles" as a count, then "resourceTitle.0", "resourceTitle.1" and so on.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);
				info.AddValue("version", 0);
				info.AddValue("tasks", tasks);
				info.AddValue("useAutoDateRange", (object)useAutoDateRange);
				info.AddValue("rangeStartDate", (object)rangeStartDate);
				info.AddValue("rangeEndDate", (object)rangeEndDate);
				info.AddValue("header", (object)header);
				info.AddValue("showResourceColumn", (object)showResourceColumn);
				info.AddValue("dateLine", (object)dateLine);
				info.AddValue("displayTaskDataAreaGridlines", (object)displayTaskDataAreaGridlines);
				info.AddValue("displayResourceDataAreaGridlines", (object)displayResourceDataAreaGridlines);
				info.AddValue("displayHorizTimelineDataAreaGridlines", (object)displayHorizTimelineDataAreaGridlines);
				info.AddValue("displayVertTimelineDataAreaGridlines", (object)displayVertTimelineDataAreaGridlines);
				info.AddValue("taskTitle", (object)taskTitleLabel);
				// The title text is stored separately, in addition to the label object under
				// "taskTitle".
				info.AddValue("taskTitle_Text", (object)taskTitleLabel.Text);
				info.AddValue("foundResourceTitles", resourceTitleLabels.Length);
				for (int i = 0; i < resourceTitleLabels.Length; i++)
				{
					string key = String.Format("resourceTitle.{0}", i);
					info.AddValue(key, (object)resourceTitleLabels[i]);
				}

				info.AddValue("shadingType", (object)shadingType);
				// "timeshaded" is written only for Manual shading, so a reader has to check
				// shadingType before asking for it.
				if (shadingType == ShadingTypeEnum.Manual)
					info.AddValue("timeshaded", (object)customShadingPeriod);
				info.AddValue("resourcesAlignment", resourcesAlignment);
				info.AddValue("bullets", (object)bullets);
				info.AddValue("fitTestParameters", (object)fitTestParameters);
				// The key is spelled as written here, and EqualsTo logs under the same name.
				// Renaming it changes the stored key.
				info.AddValue("labelsDisplatMask", (object)labelsDisplayMask);
			}
			catch (SerializationException)
			{
				throw;
			}
		}
		#endregion

		#region Equals & Post Conversion

		/// <summary>
		/// Starts from the base comparison, logs each field pair through EqLogger, and returns
		/// EqLogger.LastResult, which combines the logged comparisons.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(GanttChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				// obj is expected to be a GanttChartPolicy, because every following line reads its
				// fields through gcp.
				GanttChartPolicy gcp = obj as GanttChartPolicy;
				EqLogger.Log("tasks", tasks, gcp.tasks);
				EqLogger.Log("useAutoDateRange", useAutoDateRange, gcp.useAutoDateRange);
				EqLogger.Log("rangeStartDate", rangeStartDate, gcp.rangeStartDate);
				EqLogger.Log("rangeEndDate", rangeEndDate, gcp.rangeEndDate);
				EqLogger.Log("header", header, gcp.header);
				EqLogger.Log("showResourceColumn", showResourceColumn, gcp.showResourceColumn);
				EqLogger.Log("dateLine", dateLine, gcp.dateLine);
				EqLogger.Log("displayTaskDataAreaGridlines", displayTaskDataAreaGridlines, gcp.displayTaskDataAreaGridlines);
				EqLogger.Log("displayResourceDataAreaGridlines", displayResourceDataAreaGridlines, gcp.displayResourceDataAreaGridlines);
				EqLogger.Log("displayHorizTimelineDataAreaGridlines", displayHorizTimelineDataAreaGridlines, gcp.displayHorizTimelineDataAreaGridlines);
				EqLogger.Log("displayVertTimelineDataAreaGridlines", displayVertTimelineDataAreaGridlines, gcp.displayVertTimelineDataAreaGridlines);
				EqLogger.Log("taskTitleLabel", taskTitleLabel, gcp.taskTitleLabel);

				// Compares the resource title labels that are currently visible, as chosen by
				// showResourceColumn, not the whole array.
				EqLogger.Log("resourceTitleLabels", GetResourceHeaderLabels(), gcp.GetResourceHeaderLabels());
				EqLogger.Log("shadingType", shadingType, gcp.shadingType);
				// The custom period is compared field by field, and only when Manual shading uses
				// it.
				if (shadingType == ShadingTypeEnum.Manual)
				{
					EqLogger.Log("customShadingPeriod.StartPeriodDate", customShadingPeriod.StartPeriodDate, gcp.customShadingPeriod.StartPeriodDate);
					EqLogger.Log("customShadingPeriod.EndPeriodDate", customShadingPeriod.EndPeriodDate, gcp.customShadingPeriod.EndPeriodDate);
					EqLogger.Log("customShadingPeriod.Level", customShadingPeriod.Level, gcp.customShadingPeriod.Level);
				}
				EqLogger.Log("resourcesAlignment", resourcesAlignment, gcp.resourcesAlignment);
				EqLogger.Log("bullets", bullets, gcp.bullets);
				EqLogger.Log("labelsDisplatMask", labelsDisplayMask, gcp.labelsDisplayMask);
				
				return EqLogger.LastResult;
			}
		}

		/// <summary>
		/// Returns true whatever the base call reports, after setting the two inherited lock flags.
		/// </summary>
		public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
		{
			base.PostConversion(originalChart, prm);
			this.lockVerginState = true;
			this.labelsLocked = false;

			return true;
		}

		#endregion

		#region ChartPolicy implementation

		/// <summary>
		/// Reports the error left by the last UpdateChartObjects pass. The result is true only when
		/// no problem was recorded.
		/// </summary>
		public override bool ValidateSpreadSheetData(out string message)
		{
			message = _validationError;
			return (message == String.Empty);
		}

		#region ChangeLabelDisplay

		/// <summary>
		/// Maps a label menu item to a change in labelsDisplayMask. For example, if
		/// ShowTimeLineStartDate is on, MENU_ITEM_START_DATE clears it, and a second click sets it
		/// again. A string matching no case leaves the mask unchanged, passes HideAll as the
		/// changed flags and records a NoOp undo, but still refreshes and recalculates.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ChangeLabelDisplay(string menuItemConstant)
		{
			try
			{
				// Clears the selection first, so the mask change applies to the whole chart rather
				// than to selected occurrences.
				DeselectAll();

				GanttLabelDisplayEnum flags = GanttLabelDisplayEnum.HideAll;

				Wizard2004.UndoOperationEnum undoType = Wizard2004.UndoOperationEnum.NoOp;
				switch (menuItemConstant)
				{
					case MAIN_MENU_DISPLAY_ALL:
						labelsDisplayMask = GanttLabelDisplayEnum.ShowAll;
						flags = GanttLabelDisplayEnum.ShowAll;
						undoType = Wizard2004.UndoOperationEnum.Show_All;
						break;
					case MENU_ITEM_DATE:
						labelsDisplayMask ^= GanttLabelDisplayEnum.ShowMilestoneDate;
						flags = GanttLabelDisplayEnum.ShowMilestoneDate;
						undoType = Wizard2004.UndoOperationEnum.Labels_Display;
						break;
					case MENU_ITEM_DURATION:
						labelsDisplayMask ^= GanttLabelDisplayEnum.ShowTimeLineDuration;
						flags = GanttLabelDisplayEnum.ShowTimeLineDuration;
						undoType = Wizard2004.UndoOperationEnum.Labels_Display;
						break;
					case MENU_ITEM_END_DATE:
						labelsDisplayMask ^= GanttLabelDisplayEnum.ShowTimeLineEndDate;
						flags = GanttLabelDisplayEnum.ShowTimeLineEndDate;
						undoType = Wizard2004.UndoOperationEnum.Labels_Display;
						break;
					case MENU_ITEM_HIDE_ALL:
						labelsDisplayMask = GanttLabelDisplayEnum.HideAll;
						// Hide All reports every bit as changed, because any label kind may have
						// been on before.
						flags = GanttLabelDisplayEnum.ShowAll;
						undoType = Wizard2004.UndoOperationEnum.Hide_All;
						break;
					case MENU_ITEM_MILESTONE_LABEL:
						labelsDisplayMask ^= GanttLabelDisplayEnum.ShowMilestoneFreeForm;
						flags = GanttLabelDisplayEnum.ShowMilestoneFreeForm;
						undoType = Wizard2004.UndoOperationEnum.Labels_Display;
						break;
					case MENU_ITEM_START_DATE:
						labelsDisplayMask ^= GanttLabelDisplayEnum.ShowTimeLineStartDate;
						flags = GanttLabelDisplayEnum.ShowTimeLineStartDate;
						undoType = Wizard2004.UndoOperationEnum.Labels_Display;
						break;
					case MENU_ITEM_TIMELINE_LABEL:
						labelsDisplayMask ^= GanttLabelDisplayEnum.ShowTimeLineFreeForm;
						flags = GanttLabelDisplayEnum.ShowTimeLineFreeForm;
						undoType = Wizard2004.UndoOperationEnum.Labels_Display;
						break;
				}
				// The menu check marks are refreshed from the new mask, then the occurrences get
				// the changed bits. The recalculation comes after both, so label layout and fit
				// testing see the new visibility.
				this.UpdateLabelMenu();
				this.UpdateLabelDisplay(flags);
				this.RecalculateChart();
				Session.UndoStack.Add(this, undoType, null);
			}
			catch (Exception ex)
			{
				// Failures are logged, not rethrown, so a failed toggle may leave the mask changed
				// but the undo entry unrecorded.
				Shell.Logger.LogError(Resources.ERROR_CREATING_LABELS, ex);
			}
		}

		#endregion

		#region Update & Validation

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateChartObjects()
		{
			// Cleared first so that an error from an earlier pass does not outlive corrected data.
			_validationError = String.Empty;

			// Needs a header row plus at least one task row, and columns up to index 5. For
			// example, data with 5 columns skips the rebuild and keeps the previous tasks.
			if (chartDataArray.RowCount > 1 && chartDataArray.ColumnCount >= OCCURRENCES_START_COL)
			{
				// Order matters: the header titles come first, tasks and occurrences are rebuilt
				// next, and the date range is computed last from the new occurrences.
				GetHeaderFromSpreadSheet();
				GetTasksFromSpreadsheet();
				UpdateDateRange();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetDefaultLayoutMargins()
		{
			base.SetDefaultLayoutMargins();

			// Reapplies the resource column layout after the base margins reset.
			SetLayout(showResourceColumn);
		}

		public override ArrayList GetNamedRamgedObjects()
		{
			// Returns null rather than an empty list.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void GetHeaderFromSpreadSheet()
		{
			// Reads row 0 of the two resource columns. An empty cell gives an empty title rather
			// than keeping the old text.
			for (int i = 0; i < MAX_RESOURCE_COLUMNS; i++)
			{
				DataCell obj = chartDataArray[0, RESOURCES_START_COL + i];
				string val = obj == null ? String.Empty : obj.Text;
				resourceTitleLabels[i].Text = val;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void GetTasksFromSpreadsheet()
		{
			// Builds a fresh SortedList keyed by row. Tasks already stored under the same row key
			// are reused and refreshed, so their existing objects carry over. The list is assigned
			// in finally, so a failure part-way still leaves tasks holding the rows read so far.
			SortedList newTasks;
			DebugControl.performanceMonitor.StartWatch("Getting Tasks from Spreadsheet");
			newTasks = new SortedList();

			try
			{
				// hasResources is rebuilt from scratch each pass, so a resource column that has
				// since been emptied counts as absent.
				Array.Clear(hasResources, 0, MAX_RESOURCE_COLUMNS);

				// Row 0 is the header, so tasks start at row 1.
				for (int rowIndex = 1; rowIndex <= chartDataArray.Data.GetUpperBound(0); rowIndex++)
				{
					DataCell taskCell = null;
					DataCell[] resourceLabelCells = new DataCell[MAX_RESOURCE_COLUMNS];
					string[] resourceNames = new string[MAX_RESOURCE_COLUMNS];
					string taskLabel = "";

					// The first non-null cell in columns 0–3 gives the name and level. For
					// example, a name in column 2 gives taskIndex 2. A row with no name cell keeps
					// an empty name and level 0.
					for (int i = 0; i < TASKS_LEVELS; i++)
					{
						taskCell = chartDataArray[rowIndex, i];
						if (taskCell != null)
						{
							taskLabel = ChartPolicy.GetStringFromData(taskCell.Value, taskCell.CellFormat);
							break;
						}
					}

					int taskIndex = 0;
					if (taskCell != null)
						taskIndex = taskCell.ColumnIndex;

					for (int i = 0; i < MAX_RESOURCE_COLUMNS; i++)
					{
						resourceLabelCells[i] = chartDataArray[rowIndex, RESOURCES_START_COL + i];
						if (resourceLabelCells[i] != null)
						{
							resourceNames[i] = ChartPolicy.GetStringFromData(resourceLabelCells[i].Value, resourceLabelCells[i].CellFormat);
							// One value anywhere in a column marks that column as having
							// resources, which Auto layout and GetResourceHeaderLabels rely on.
							hasResources[i] = true;
						}
						else
						{
							resourceNames[i] = null;
						}
					}

					WizTask task = null;
					// The SortedList indexer looks up by key, so this finds the task last stored
					// for this row, or null.
					task = tasks[rowIndex] as WizTask;
					if (task != null)
					{
						task.Name = taskLabel;
						task.UpdateResourceNames(resourceNames);
						task.RowIndex = rowIndex;
						task.ColumnIndex = taskIndex;
						// Only reused tasks get their bullet set here, from the level column just
						// found.
						task.SetBullet(bullets[taskIndex]);
					}
					else
					{
						task = new WizTask(this,
							taskLabel,
							rowIndex, taskIndex,
							resourceNames);
					}
					// Label-change handling is suppressed while occurrences are rebuilt, then
					// restored to false.
					Session.IgnoreOnLabelsChanged = true;
					GetTaskOccurrencesFromSpreadsheet(task);
					Session.IgnoreOnLabelsChanged = false;

					// The key is the row index, so enumeration order follows spreadsheet row
					// order.
					newTasks.Add(task.RowIndex, task);
				}
				// Runs after hasResources is filled, so Auto layout reflects this pass's data.
				SetLayout(showResourceColumn);
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError(Wizard2004.Resources.ExceptionCalculatingData, ex.Message);
			}
			finally
			{
				this.tasks = newTasks;
				DebugControl.performanceMonitor.StopWatchAndLog("Finished getting Tasks from Spreadsheet");
			}
		}

		/// <summary>
		/// Reads each column pair of the task's row into a new occurrence list keyed by the pair's
		/// first column. A start value without an end makes a milestone at the start cell; an end
		/// value alone makes a milestone at the end cell; both make a timeline. Values of 0 or
		/// below count as absent. Pairs that fail validation produce no occurrence, and
		/// task.Occurrences is replaced in finally, so occurrences not rebuilt in this pass are
		/// dropped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GetTaskOccurrencesFromSpreadsheet(WizTask task)
		{
			SortedList newOccurrences;
			DebugControl.performanceMonitor.StartWatch("Getting Task Occurrences from Spreadsheet");
			newOccurrences = new SortedList();

			try
			{
				string startDateString = null,
					endDateString = null;
				long startColumnValue = 0L, endColumnValue = 0L;
				int taskCol, cellFirstCol;
				// taskCol is the task's row index and serves as the row of every cell read below.
				taskCol = task.RowIndex;
				for (cellFirstCol = OCCURRENCES_START_COL; cellFirstCol <= chartDataArray.Data.GetUpperBound(1); cellFirstCol += 2)
				{
					startDateString = null;
					endDateString = null;
					startColumnValue = 0;
					endColumnValue = 0;
					DataCell cellStart = null;
					// Any exception from the lookup leaves the cell null. For example, when the
					// last column is 8, the end read at column 9 falls past the data.
					try
					{
						cellStart = chartDataArray[taskCol, cellFirstCol];
					}
					catch
					{ }

					DataCell cellEnd = null;
					try
					{
						cellEnd = chartDataArray[taskCol, cellFirstCol + 1];
					}
					catch { }

					// A pair with neither cell produces nothing, and its old occurrence is not
					// carried into the new list.
					if (cellStart == null && cellEnd == null)
						continue;

					if (cellStart != null)
						GetCellData(cellStart, out startColumnValue, out startDateString);
					if (cellEnd != null)
						GetCellData(cellEnd, out endColumnValue, out endDateString);

					// A relative-dates chart records an error for DateTime cells but still goes on
					// to build the occurrence.
					if (this is IRelativeDates)
					{
						if (cellStart != null && (cellStart.Value is DateTime))
							_validationError = MSG_GANTT_IGNORED_DATES;
						if (cellEnd != null && (cellEnd.Value is DateTime))
							_validationError = MSG_GANTT_IGNORED_DATES;
					}
					// Any end cell whose value is below the start records an error and skips the
					// pair. With start 10, an end of 5, or an end cell whose value is 0, hits this
					// branch.
					if (cellEnd != null && startColumnValue > endColumnValue)
						_validationError = MSG_GANTT_INVALID_TIMELINE;
					else
					{
						string strError;
						// A start date that ValidateDate rejects is checked before the end date,
						// and either failure skips the pair.
						if (cellStart != null && !ValidateDate(startColumnValue, out strError))
							_validationError = strError;
						else if (cellEnd != null && !ValidateDate(endColumnValue, out strError))
							_validationError = strError;
						else
						{
							// For a reused task, this finds the occurrence built from the same
							// column pair in the previous pass.
							IWizOccurence occurrence = task.Occurrences[cellFirstCol] as IWizOccurence;
							if (occurrence == null)
							{
								// With start 0 and end 12, only the end-cell milestone branch
								// applies. With both values 0, occurrence stays null.
								if (startColumnValue > 0 && endColumnValue > 0)
									occurrence = new WizTimeLine(cellStart.RowIndex, cellStart.ColumnIndex);
								else if (startColumnValue > 0)
									occurrence = new WizMilestone(cellStart.RowIndex, cellStart.ColumnIndex);
								else if (endColumnValue > 0)
									occurrence = new WizMilestone(cellEnd.RowIndex, cellEnd.ColumnIndex);

								// New occurrences take the full current mask; passing ShowAll
								// marks every bit as changed.
								if (occurrence != null)
								{
									occurrence.SetLabelsVisibility(this.labelsDisplayMask,
											GanttLabelDisplayEnum.ShowAll);
								}

							}
							else
							{
								// Occurrence already exists
								// can be a Milestone that needs to be either changed to a Timeline, or moved to a cell to the right
								WizMilestone milestone = occurrence as WizMilestone;
								// The column follows whichever cell will anchor the occurrence:
								// the start cell, unless only the end has a positive value.
								if (startColumnValue > 0 && endColumnValue > 0)
								{
									milestone.ColIndex = cellStart.ColumnIndex;
								}
								else if (startColumnValue > 0)
								{
									milestone.ColIndex = cellStart.ColumnIndex;
								}
								else if (endColumnValue > 0)
									milestone.ColIndex = cellEnd.ColumnIndex;
							}
							// Negative values record an error but do not stop the pair. The next
							// lines then treat those cells as absent.
							if (startColumnValue < 0 || endColumnValue < 0)
							{
								this._validationError = MSG_GANTT_NEGATIVE_DATA;
							}
							// From here on, a null cell means "no usable date", which drives the
							// type changes below.
							if (startColumnValue <= 0)
								cellStart = null;
							if (endColumnValue <= 0)
								cellEnd = null;
							if (occurrence != null)
							{
								//Update Cell info
								if (cellStart == null && cellEnd == null)
								{
									// Nothing usable remains, so the occurrence is dropped from
									// the new list.
									occurrence = null;
								}
								else if (occurrence is WizTimeLine && (cellStart == null || cellEnd == null))
								{
									// A timeline that lost one end becomes a new milestone at the
									// remaining cell. The replacement is a new object built here,
									// with labels set from the mask.
									DataCell firstCell = cellStart != null ? cellStart : cellEnd;
									occurrence = new WizMilestone(firstCell.RowIndex, firstCell.ColumnIndex);
									occurrence.SetLabelsVisibility(this.labelsDisplayMask, GanttLabelDisplayEnum.ShowAll);
								}
								else if (!(occurrence is WizTimeLine) && cellStart != null && cellEnd != null)
								{
									// A milestone that now has both ends is replaced by a new
									// timeline anchored at the start cell.
									occurrence = new WizTimeLine(cellStart.RowIndex, cellStart.ColumnIndex);
									occurrence.SetLabelsVisibility(this.labelsDisplayMask, GanttLabelDisplayEnum.ShowAll);
								}
								if (cellStart != null)
								{
									// Absolute charts keep the cell's text with the value;
									// relative charts store only the number.
									if (this is IAbsoluteDates)
										occurrence.StartDate = new WizDateAbsolute(startColumnValue, cellStart.Text);
									else
										occurrence.StartDate = new WizDateRelative(startColumnValue);
								}
								if (cellEnd != null)
								{
									if (this is IAbsoluteDates)
										occurrence.EndDate = new WizDateAbsolute(endColumnValue, cellEnd.Text);
									else
										occurrence.EndDate = new WizDateRelative(endColumnValue);
								}
								// Stored under the pair's first column, which is the key the
								// lookup above uses in the next pass.
								if (occurrence != null)
								{
									occurrence.Parent = task;
									newOccurrences.Add(cellFirstCol, occurrence);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Logged only; the finally block still installs whatever occurrences were built
				// before the failure.
				Shell.Logger.LogError(Wizard2004.Resources.ExceptionCalculatingData, ex.Message);
			}
			finally
			{
				task.Occurrences = newOccurrences;
				DebugControl.performanceMonitor.StopWatchAndLog("Finished getting Task Occurrences from Spreadsheet");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool ChartHasDrawableData()
		{
			// An empty task list means Draw paints nothing at all.
			return tasks.Count > 0 && drawChart;
		}

		#endregion

		#region Draw

		/// <summary>
		/// Deselect all selected chart objects.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void DeselectAllChartObjects()
		{
			// The date line is optional, while header and tasks must exist. selectedSegments is
			// emptied after each object's flag is reset.
			if (dateLine != null)
			{
				dateLine.Selected = false;
			}
			header.DeselectAllObjects();
			foreach (WizTask task in tasks.Values)
			{
				task.DeselectAllObjects();
			}
			selectedSegments.Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Draw(Graphics g, bool thumbnail)
		{
			// Thumbnails get only the chart body. Otherwise selection markers come next, then
			// automatic labels, then manual labels, so manual labels are painted over automatic
			// ones, and the lasso is drawn last.
			try
			{
				if (ChartHasDrawableData())
				{
					this.DrawChartObjects(g);

					if (!thumbnail)
					{
						this.DrawSelectedChartObjects(g);
						this.DrawLabels(g, DrawLabelTypeEnum.DrawAutomaticLabelsOnly);
						this.DrawLabels(g, DrawLabelTypeEnum.DrawManualLabelsOnly);

						if (this.lasso)
						{
							using (Pen groupSelectionPen = WizardPens.LassoPen)
								g.DrawRectangle(groupSelectionPen, lassoRect.X, lassoRect.Y, lassoRect.Width, lassoRect.Height);
						}
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the selection markers of the selected chart objects.
		/// </summary>
		/// <param name="g">The graphics used to draw the chart.
		/// The graphics can have any transformation applied to it,
		/// and represents the portion of the chart that needs to be drawn</param>
		protected void DrawSelectedChartObjects(Graphics g)
		{
			try
			{
				header.DrawSelectedObjects(g);

				if (dateLine != null && dateLine.Selected)
				{
					dateLine.DrawSelectionMarkers(g);
				}

				foreach (WizTask task in tasks.Values)
				{
					task.DrawSelectedObjects(g);
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Shades every other period, indices 0, 2, 4 and so on, which gives alternating bands.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DrawAutomaticShade(Graphics g, ArrayList timeperiods)
		{
			RectangleF rtGanntRect = chartLayout.ChartBorder;
			for (int i = 0; i < timeperiods.Count; i += 2)
			{
				WizTimePeriod wtp = timeperiods[i] as WizTimePeriod;
				DrawManualShade(g, wtp);
			}
		}

		/// <summary>
		/// The band runs from the left edge of the start period to the right edge of the end
		/// period, over the full plot height. For example, a left edge at x=100 and a right edge at
		/// 180 give an 80-wide band.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DrawManualShade(Graphics g, WizTimePeriod wtp)
		{
			WizColor wizShadingCol = WizColor.GanttTimeShading;

			RectangleF rtGrid = chartLayout.GetGanttPlotRect();
			float x, x1;
			x = header.GetLocationByDate(wtp.StartPeriodDate, TimePeriodLocationEnum.Left).X;
			x1 = header.GetLocationByDate(wtp.EndPeriodDate, TimePeriodLocationEnum.Right).X;

			using (Brush shadeBrush = new SolidBrush(wizShadingCol.Color))
				WizDrawingUtilities.FillRectangle(g, shadeBrush, x, rtGrid.Top, x1 - x, rtGrid.Height);
		}

		/// <summary>
		/// Paints back to front: header background, then period highlights (level 1, then level 2),
		/// then shading, then tasks, then the header, then the date line, then horizontal
		/// gridlines. Borders and vertical gridlines come last so they sit on top as a frame. All
		/// rectangles come from chartLayout, so the layout must be current from RecalculateChart.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DrawChartObjects(Graphics g)
		{
			RectangleF rtGanttGridRect = chartLayout.GetGanttPlotRect();
			RectangleF rtRes1, rtRes2;
			rtRes1 = chartLayout.GetGanttResourceColRect(0);
			rtRes2 = chartLayout.GetGanttResourceColRect(1);

			RectangleF rtGanttBorder = chartLayout.ChartBorder;

			// Draw the Header
			if (header.BackgroundColor != null)
			{
				RectangleF rtGanttHeader = chartLayout.GetGanttTaskHeaderRect();
				// The header background spans the full chart border width, not just the task
				// header column.
				rtGanttHeader.Width = rtGanttBorder.Width;
				using (Brush bkBrush = new SolidBrush(header.BackgroundColor.Color))
					WizDrawingUtilities.FillRectangle(g, bkBrush, rtGanttHeader.Left, rtGanttHeader.Top, rtGanttBorder.Width, rtGanttHeader.Height);
			}

			RectangleF rtTasksHeader = chartLayout.GetGanttTaskHeaderRect();
			RectangleF rtResourceHeader1, rtResourceHeader2;
			rtResourceHeader1 = chartLayout.GetGanttResourceHeaderRect(0);
			rtResourceHeader2 = chartLayout.GetGanttResourceHeaderRect(1);
			RectangleF rtTaskCol = chartLayout.GetGanttTaskColRect();

			foreach (WizTimePeriod wtp in Header.Level1TimePeriods)
			{
				// draw shading/highlighting for column 1
				if (wtp.BackgroundColor != null)
				{
					using (Brush highlightBrush = new SolidBrush(wtp.BackgroundColor.Color))
						WizDrawingUtilities.FillRectangle(g, highlightBrush, wtp.Location.X, wtp.Location.Y, wtp.Size.Width, wtp.Size.Height);
				}
			}

			foreach (WizTimePeriod wtp in Header.Level2TimePeriods)
			{
				// draw shading/highlighting for level 2
				if (wtp.BackgroundColor != null)
				{
					using (Brush highlightBrush = new SolidBrush(wtp.BackgroundColor.Color))
						WizDrawingUtilities.FillRectangle(g, highlightBrush, wtp.Location.X, wtp.Location.Y, wtp.Size.Width, wtp.Size.Height);
				}
			}
			// Draw the shading behind the grid
			switch (shadingType)
			{
				case ShadingTypeEnum.AutomaticLevel1:
					// automatic shading of the level 1 time range
					DrawAutomaticShade(g, Header.Level1TimePeriods);
					break;
				case ShadingTypeEnum.AutomaticLevel2:
					DrawAutomaticShade(g, Header.Level2TimePeriods);
					break;
				case ShadingTypeEnum.Manual:
					DrawManualShade(g, customShadingPeriod);
					break;
				case ShadingTypeEnum.None:
					break;
			}

			// Draw all the tasks
			Pen borderPen = WizardPens.GanttHeaderBorderPen;
			using (borderPen)
			using (WizardPens.GanttBorderPen)
			using (Pen ganttGridPen = WizardPens.GanttChartPen)
			{
				// Hidden tasks are skipped here and in the gridline loop below.
				foreach (WizTask task in Tasks.Values)
				{
					if (!task.Visible)
						continue;
					task.Draw(g);
				}
				header.Draw(g);
				if (dateLine != null && dateLine.Visible)
				{
					dateLine.Draw(g);
				}

				float tasksHeight = 0;
				foreach (WizTask task in Tasks.Values)
				{
					if (!task.Visible)
						continue;
					tasksHeight += task.Size.Height;

					// Each enabled gridline kind draws a line at the top edge of every visible
					// task, limited to its own column region.
					if (displayTaskDataAreaGridlines)
						WizDrawingUtilities.DrawLine(g, ganttGridPen,
							new PointF(rtTaskCol.Left, task.Location.Y),
							new PointF(rtTaskCol.Right, task.Location.Y), false);
					if (displayHorizTimelineDataAreaGridlines)
						WizDrawingUtilities.DrawLine(g, ganttGridPen,
							new PointF(rtGanttGridRect.Left, task.Location.Y),
							new PointF(rtGanttGridRect.Right, task.Location.Y), false);
					if (displayResourceDataAreaGridlines)
					{
						WizDrawingUtilities.DrawLine(g, ganttGridPen,
							new PointF(rtRes1.Left, task.Location.Y),
							new PointF(rtRes1.Right, task.Location.Y), false);
						WizDrawingUtilities.DrawLine(g, ganttGridPen,
							new PointF(rtRes2.Left, task.Location.Y),
							new PointF(rtRes2.Right, task.Location.Y), false);
					}
				}

				//draw Borders at the end, so header and grid look like frame
				WizDrawingUtilities.DrawRectangle(g, ganttGridPen, rtTasksHeader, false);
				// Resource header frames and dividers are drawn only when some resource column is
				// selected.
				if (showResourceColumn != ResourceColumnSelection.None)
				{
					WizDrawingUtilities.DrawRectangle(g, ganttGridPen, rtResourceHeader1, false);
					WizDrawingUtilities.DrawRectangle(g, ganttGridPen, rtResourceHeader2, false);
				}
				WizDrawingUtilities.DrawRectangle(g, ganttGridPen, rtGanttBorder, false);

				WizDrawingUtilities.DrawLine(g, ganttGridPen, new PointF(rtTaskCol.Right, rtTaskCol.Top), new PointF(rtTaskCol.Right, rtTaskCol.Bottom), false);
				if (showResourceColumn != ResourceColumnSelection.None)
				{
					WizDrawingUtilities.DrawLine(g, ganttGridPen, new PointF(rtRes1.Right, rtRes1.Top), new PointF(rtRes1.Right, rtRes1.Bottom), false);
					WizDrawingUtilities.DrawLine(g, ganttGridPen, new PointF(rtRes2.Right, rtRes2.Top), new PointF(rtRes2.Right, rtRes2.Bottom), false);
				}


				ArrayList headerGridLinePeriodCol = new ArrayList();
				// Both adds the level 2 periods, then the level 1 periods. A line is drawn at each
				// period's left X across the plot height.
				if (displayVertTimelineDataAreaGridlines == HeaderTypeEnum.Level2 || DisplayVertTimelineDataAreaGridlines == HeaderTypeEnum.Both)
					headerGridLinePeriodCol.AddRange(Header.Level2TimePeriods);
				if (displayVertTimelineDataAreaGridlines == HeaderTypeEnum.Level1 || DisplayVertTimelineDataAreaGridlines == HeaderTypeEnum.Both)
					headerGridLinePeriodCol.AddRange(Header.Level1TimePeriods);
				foreach (WizTimePeriod lp in headerGridLinePeriodCol)
				{
					PointF ptLine = lp.Location;
					float x = ptLine.X;
					WizDrawingUtilities.DrawLine(g, ganttGridPen,
						x, rtGanttGridRect.Top,
						x, rtGanttGridRect.Bottom, false);
				}
			}
		}

		
		#endregion

		#region Helper methods
		/// <summary>
		/// Sizes the array from the larger of the task extents and the occurrence array, then
		/// writes one cell per task carrying its text. HashAdd drops any task whose row or column
		/// does not fit the array's dimensions.
		/// </summary>
		protected override ChartData CreateDataArrayFromExistingChart()
		{
			ChartData chartData = new ChartData();
			DataCell[,] dataArray = null;
			try
			{
				long maxRow, maxCol;
				ChartPolicy.GetMaxRowColumnIndex(tasks.Values, out maxRow, out maxCol);

				object[,] occurrences = GetOccurrencesArray();
				maxRow = Math.Max(maxRow, occurrences.GetUpperBound(0));
				maxCol = Math.Max(maxCol, occurrences.GetUpperBound(1));
				dataArray = new DataCell[maxRow, maxCol];

				foreach (ICellData task in tasks.Values)
				{
					HashAdd(dataArray, task.RowIndex, task.ColumnIndex,
						new DataCell(task.RowIndex, task.ColumnIndex, "", task.Text));
				}
				// chartData is a reference, so the Data assignment in finally is seen by the
				// caller after this return, including on the error path.
				return chartData;
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError(Wizard2004.Resources.ExceptionCalculatingData, ex.Message);
				return chartData;
			}
			finally
			{
				chartData.Data = dataArray;
			}
		}

		/// <summary>
		/// The task title and the time header labels are included only when there are tasks. The
		/// visible resource titles are always included.
		/// </summary>
		public ArrayList GetHeaderLabels()
		{
			ArrayList labels;
			if (tasks.Count > 0)
			{
				labels = new ArrayList();
				labels.Add(taskTitleLabel);
			}
			else
			{
				labels = new ArrayList();
			}
			labels.AddRange(this.GetResourceHeaderLabels());

			if (tasks.Count > 0)
			{
				labels.AddRange(header.GetLevel1Labels());
				labels.AddRange(header.GetLevel2Labels());
			}
			return labels;
		}

		public ArrayList GetHeaderLevel1Labels()
		{
			ArrayList labels = new ArrayList();
			labels.AddRange(header.GetLevel1Labels());
			return labels;
		}

		public ArrayList GetHeaderLevel2Labels()
		{
			ArrayList labels = new ArrayList();
			labels.AddRange(header.GetLevel2Labels());
			return labels;
		}


		/// <summary>
		/// Gathers one resource column's label from each task in row order, skipping tasks that
		/// return null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ArrayList GetResourceLabels(int index)
		{
			ArrayList Ret = new ArrayList();
			foreach (WizTask Task in tasks.Values)
			{
				IWizLabel Label = Task.GetResourceLabel(index);
				if (Label != null)
					Ret.Add(Label);
			}

			return Ret;
		}
		/// <summary>
		/// Auto and Both return column 0's labels followed by column 1's. Auto does not check
		/// hasResources here. None falls to default and yields an empty list.
		/// </summary>
		public ArrayList GetResourceLabels()
		{
			ArrayList ret;
			ResourceColumnSelection cols = showResourceColumn;
			switch (cols)
			{
				case ResourceColumnSelection.Auto:
				case ResourceColumnSelection.Both:
					ret = GetResourceLabels(0);
					ret.AddRange(GetResourceLabels(1));
					break;
				case ResourceColumnSelection.Column1:
					ret = GetResourceLabels(0);
					break;
				case ResourceColumnSelection.Column2:
					ret = GetResourceLabels(1);
					break;
				default:
					ret = null;
					break;
			}
			if (ret == null)
				ret = new ArrayList();
			return ret;
		}

		/// <summary>
		/// Returns one entry per task, in row order.
		/// </summary>
		public ArrayList GetTaskDescriptionLabels()
		{
			ArrayList labels = new ArrayList();
			foreach (WizTask task in tasks.Values)
			{
				labels.Add(task.TaskLabel);
			}
			return labels;
		}

		/// <summary>
		/// Rebuilds the keys around a block of count new empty tasks starting at location. For
		/// example, with rows 1..5, inserting 2 at 3 keeps keys 1 and 2, adds empty tasks at 3 and
		/// 4, and moves the old 3..5 to 5..7. Moved tasks keep their stored RowIndex until the next
		/// GetTasksFromSpreadsheet sets it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void InsertEmptySeries(int location, int count)
		{
			SortedList newTasks = new SortedList();
			string[] resourceNames = new string[MAX_RESOURCE_COLUMNS]; 
			// The bound is the current data upper bound plus count, so the data array is read at
			// its size before the insert.
			for (int currLocation = 1; currLocation <= chartDataArray.Data.GetUpperBound(0) + count; currLocation++)
			{
				if (currLocation < location)
				{
					newTasks.Add(currLocation, tasks[currLocation]);
				}
				else if (currLocation >= (location + count))
				{
					newTasks.Add(currLocation, tasks[currLocation - count]);
				}
				else
				{
					// Each new task has an empty name, level 0 and all-null resource names.
					newTasks.Add(currLocation, new WizTask(
						this,
						String.Empty,
						currLocation,
						0,
						resourceNames));
				}
			}
			this.tasks = newTasks;
		}

		/// <summary>
		/// Drops keys location to location + count - 1 and shifts later keys down by count. For
		/// example, with rows 1..6, deleting 2 at 3 keeps keys 1 and 2, drops 3 and 4, and moves 5
		/// and 6 to 3 and 4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void DeleteEmptySeries(int location, int count)
		{
			SortedList newTasks = new SortedList();
			for (int i = 1; i <= chartDataArray.Data.GetUpperBound(0); i++)
			{
				if (i < location)
				{
					newTasks.Add(i, tasks[i]);
				}
				else
				{
					if (i >= location+count)
						newTasks.Add(i-count, tasks[i]);
				}
			}
			this.tasks = newTasks;
		}
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Setting the mask refreshes the menu check marks only; existing occurrences are not
		/// updated by this setter.
		/// </summary>
		public GanttLabelDisplayEnum LabelsDisplayMask
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return labelsDisplayMask; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				labelsDisplayMask = value;
				UpdateLabelMenu();
			}
		}

		/// <summary>
		/// Out-of-range indices give false rather than throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool HasResources(int columnIndex)
		{
			return (columnIndex >= 0 && columnIndex < MAX_RESOURCE_COLUMNS && hasResources[columnIndex]);
		}

		public ArrayList SelectedObjects
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return selectedSegments; }
		}

		/// <summary>
		/// Looks only at the first selected item and returns null when that item is not a
		/// milestone.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizMilestone GetSelectedMilestone()
		{
			if (selectedSegments.Count <= 0)
				return null;

			return selectedSegments[0] as WizMilestone;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizTimeLine GetSelectedTimeline()
		{
			if (selectedSegments.Count <= 0)
				return null;

			return selectedSegments[0] as WizTimeLine;
		}

		/// <summary>
		/// Out-of-range indices fall back to MiddleCenter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ContentAlignment GetResourceAlignment(int columnIndex)
		{
			if (columnIndex < 0 | columnIndex >= resourcesAlignment.Length)
				return ContentAlignment.MiddleCenter;

			return resourcesAlignment[columnIndex];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetResourceAlignment(int columnIndex, ContentAlignment alignment)
		{
			// Out-of-range indices are ignored. A valid change triggers a recalculation without
			// invalidating the view.
			if (columnIndex < 0 | columnIndex >= resourcesAlignment.Length)
				return;

			resourcesAlignment[columnIndex] = alignment;
			RecalculateChart(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool HasValidationError()
		{
			return _validationError != String.Empty;
		}

		/// <summary>
		/// The setter only stores the value; the next Draw shows the new shading.
		/// </summary>
		public ShadingTypeEnum ShadingType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return shadingType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				shadingType = value;
			}
		}

		public WizTimePeriod CustomShadingPeriod
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return customShadingPeriod;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				customShadingPeriod = value;
			}
		}

		public WizDateLine DateLine
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return dateLine; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { dateLine = value; }
		}

		/// <summary>
		/// Points the title labels, every task and the header back to this chart, and every
		/// occurrence to its task. With no tasks it returns before reaching the header.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateParentLinks()
		{
			if (this.TaskTitleLabel != null)
				TaskTitleLabel.Parent = this;
			foreach (IWizLabel label in this.ResourceTitleLabels)
			{
				label.Parent = this;
			}

			if (tasks.Count == 0)
				return;

			WizTask task = null;
			IWizOccurence occurence = null;
			for (int taskIndex = 0; taskIndex < tasks.Count; taskIndex++)
			{
				task = tasks.GetByIndex(taskIndex) as WizTask;
				task.Parent = this;

				for (int timeLineIndex = 0; timeLineIndex < task.Occurrences.Count; timeLineIndex++)
				{
					occurence = task.Occurrences.GetByIndex(timeLineIndex) as IWizOccurence;
					if (occurence != null)
						occurence.Parent = task;
				}
			}
			header.Parent = this;
		}

		public SortedList Tasks
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return tasks; }
		}

		/// <summary>
		/// Converts a date to an x coordinate through the header, which must be recalculated for
		/// the current layout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public float GetDateLocation(long date, TimePeriodLocationEnum location)
		{
			return header.GetLocationByDate(date, location).X;
		}

		public IWizLabel[] ResourceTitleLabels
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return resourceTitleLabels; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { resourceTitleLabels = value; }
		}

		/// <summary>
		/// Auto adds only the columns that hold data, Both adds the whole array, and None adds
		/// nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ArrayList GetResourceHeaderLabels()
		{
			ArrayList resLabels = new ArrayList(2);
			switch (this.showResourceColumn)
			{
				case ResourceColumnSelection.Both:
					resLabels.AddRange(resourceTitleLabels);
					break;
				case ResourceColumnSelection.Auto:
					if (hasResources[0])
						resLabels.Add(resourceTitleLabels[0]);
					if (hasResources[1])
						resLabels.Add(resourceTitleLabels[1]);
					break;
				case ResourceColumnSelection.Column1:
					resLabels.Add(resourceTitleLabels[0]);
					break;
				case ResourceColumnSelection.Column2:
					resLabels.Add(resourceTitleLabels[1]);
					break;
			}
			return resLabels;
		}

		/// <summary>
		/// Starts from the first selected timeline and merges the rest into one style. The result
		/// is null when nothing is selected. The foreach casts each item to WizTimeLine, so the
		/// selection must hold only timelines.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizTimeLineSelectedStyle GetSelectedTimelinesStyle()
		{
			WizTimeLineSelectedStyle wtls = null;
			if (selectedSegments != null)
			{
				foreach (WizTimeLine ts in selectedSegments)
				{
					if (wtls == null)
					{
						wtls = new WizTimeLineSelectedStyle(ts);
					}
					else
					{
						wtls.Merge(ts);
					}
				}
			}
			return wtls;
		}

		/// <summary>
		/// Dispatches on the first item's type, since the selection holds one type. Date lines get
		/// all three parts recolored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelectedItemsColor(WizColor color)
		{
			if (selectedSegments == null)
				return;

			if (selectedSegments.Count == 0)
				return;

			if (this.selectedSegments[0] is IWizOccurence)
			{
				foreach (IWizOccurence occurrence in selectedSegments)
				{
					occurrence.SetCustomColor(color);
				}
			}
			else if (this.selectedSegments[0] is WizDateLine)
			{
				foreach (WizDateLine dl in selectedSegments)
				{
					dl.StartMarkerStyle.SetColor(color, true);
					dl.EndMarkerStyle.SetColor(color, true);
					dl.TimeLineStyle.SetColor(color, true);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelectedItemsAutoStyle()
		{
			if (this.selectedSegments == null)
				return;

			if (this.selectedSegments.Count == 0)
				return;

			if (selectedSegments[0] is IWizOccurence)
			{
				foreach (IWizOccurence occurrence in selectedSegments)
				{
					occurrence.SetAutoStyle();
				}
			}
			else if (selectedSegments[0] is WizDateLine)
			{
				foreach (WizDateLine dl in selectedSegments)
				{
					dl.StartMarkerStyle.SetAutoColor();
					dl.StartMarkerStyle.SetAutoMarker();
					dl.EndMarkerStyle.SetAutoColor();
					dl.EndMarkerStyle.SetAutoMarker();
					dl.TimeLineStyle.SetAutoColor();
					dl.TimeLineStyle.SetAutoLine();
				}
			}
		}

		/// <summary>
		/// Timelines apply the weight only to the parts flagged in items. Milestones always apply
		/// it to their single marker, whatever items holds. For example, StartMarker | Line sets
		/// the start marker size and the line width and marks both as custom.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelectedItemsWeight(float weight, TimelineItems items)
		{
			if (selectedSegments == null || selectedSegments.Count == 0)
				return;

			if (this.selectedSegments[0] is IWizOccurence)
			{
				foreach (IWizOccurence occurrence in selectedSegments)
				{
					if (occurrence is WizTimeLine)
					{
						WizTimeLine targetTimeline = occurrence as WizTimeLine;
						if ((items & TimelineItems.StartMarker) == TimelineItems.StartMarker)
						{
							targetTimeline.StartMarkerStyle.Size = weight;
							targetTimeline.StartMarkerStyle.IsCustom = true;
						}
						if ((items & TimelineItems.EndMarker) == TimelineItems.EndMarker)
						{
							targetTimeline.EndMarkerStyle.Size = weight;
							targetTimeline.EndMarkerStyle.IsCustom = true;
						}
						if ((items & TimelineItems.Line) == TimelineItems.Line)
						{
							targetTimeline.TimeLineStyle.Width = weight;
							targetTimeline.TimeLineStyle.IsCustom = true;
						}
					}
					else if (occurrence is WizMilestone)
					{
						WizMilestone targetMilestone = occurrence as WizMilestone;
						targetMilestone.StartMarkerStyle.Size = weight;
						targetMilestone.StartMarkerStyle.IsCustom = true;
					}
				}
			}
			else if (selectedSegments[0] is WizDateLine)
			{
				foreach (WizDateLine dl in selectedSegments)
				{
					if ((items & TimelineItems.StartMarker) == TimelineItems.StartMarker)
					{
						dl.StartMarkerStyle.Size = weight;
						dl.StartMarkerStyle.IsCustom = true;
					}
					if ((items & TimelineItems.EndMarker) == TimelineItems.EndMarker)
					{
						dl.EndMarkerStyle.Size = weight;
						dl.EndMarkerStyle.IsCustom = true;
					}
					if ((items & TimelineItems.Line) == TimelineItems.Line)
					{
						dl.TimeLineStyle.Width = weight;
						dl.TimeLineStyle.IsCustom = true;
					}
				}
			}
		}

		/// <summary>
		/// style is cast to MarkerStyleEnum for markers and to DashStyle for lines. Marker size
		/// resets to the standard size for that marker, and line width resets to the default.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelectedItemsStyle(int style, TimelineItems items)
		{
			if (selectedSegments == null)
				return;

			if (selectedSegments.Count == 0)
				return;

			if (selectedSegments[0] is IWizOccurence)
			{
				foreach (IWizOccurence occurrence in selectedSegments)
				{
					if (occurrence is WizTimeLine)
					{
						WizTimeLine targetTimeline = occurrence as WizTimeLine;
						if ((items & TimelineItems.StartMarker) == TimelineItems.StartMarker)
						{
							targetTimeline.StartMarkerStyle.SetMarker((MarkerStyleEnum)style, MarkerStyle.GetStandardMarkerSize((MarkerStyleEnum)style), true);
						}
						if ((items & TimelineItems.EndMarker) == TimelineItems.EndMarker)
						{
							targetTimeline.EndMarkerStyle.SetMarker((MarkerStyleEnum)style, MarkerStyle.GetStandardMarkerSize((MarkerStyleEnum)style), true);
						}
						if ((items & TimelineItems.Line) == TimelineItems.Line)
						{
							targetTimeline.TimeLineStyle.SetLine((DashStyle)style, LineStyle.DEFAULT_LINE_WIDTH, true);
						}
					}
					else if (occurrence is WizMilestone)
					{
						(occurrence as WizMilestone).StartMarkerStyle.SetMarker((MarkerStyleEnum)style, MarkerStyle.GetStandardMarkerSize((MarkerStyleEnum)style), true);
					}
				}
			}
			else if (selectedSegments[0] is WizDateLine)
			{
				foreach (WizDateLine dl in selectedSegments)
				{
					if ((items & TimelineItems.StartMarker) == TimelineItems.StartMarker)
					{
						dl.StartMarkerStyle.SetMarker((MarkerStyleEnum)style, MarkerStyle.GetStandardMarkerSize((MarkerStyleEnum)style), true);
					}
					if ((items & TimelineItems.EndMarker) == TimelineItems.EndMarker)
					{
						dl.EndMarkerStyle.SetMarker((MarkerStyleEnum)style, MarkerStyle.GetStandardMarkerSize((MarkerStyleEnum)style), true);
					}
					if ((items & TimelineItems.Line) == TimelineItems.Line)
					{
						dl.TimeLineStyle.SetLine((DashStyle)style, LineStyle.DEFAULT_LINE_WIDTH, true);
					}
				}
			}
		}

		/// <summary>
		/// The foreach casts every selected item to WizMilestone. An empty selection returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizMilestoneSelectedStyle GetSelectedMilestonesStyle()
		{
			WizMilestoneSelectedStyle wms = null;
			foreach (WizMilestone ms in SelectedSegments)
			{
				if (wms == null)
				{
					wms = new WizMilestoneSelectedStyle(ms);
				}
				else
				{
					wms.Merge(ms);
				}
			}
			return wms;
		}

		/// <summary>
		/// Every selected item must be an occurrence, because of the cast in the foreach.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelectedLabelsVisible(GanttLabelDisplayEnum labelDisplay, bool visible)
		{
			if (selectedSegments == null)
				return;

			foreach (IWizOccurence io in selectedSegments)
			{
				io.SetLabelsVisibility(labelDisplay, visible);
			}
		}

		/// <summary>
		/// Returns true when at least one selected occurrence was toggled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool TogleSelectedOccurenceLabel(GanttLabelDisplayEnum labelDisplay)
		{
			bool toggled = false;
			foreach (IWizOccurence io in SelectedSegments)
			{
				io.TogleLabelVisibility(labelDisplay);
				toggled = true;
			}

			return toggled;
		}

		public FitTestParametersTable FitTestTable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return fitTestParameters;
			}
		}

		/// <summary>
		/// Indices past the end give a new blank bullet instead of throwing.
		/// </summary>
		public Bullet GetBullet(int index)
		{
			if (index < bullets.Length)
				return bullets[index];

			return new Bullet(string.Empty, string.Empty);
		}

		#region Draw Labels
		/// <summary>
		/// Called once per pass from Draw. The title labels are split by IsManualLabel, while tasks
		/// and header receive the pass type and filter their own labels.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			try
			{
				if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
				{
					if (this.taskTitleLabel.IsManualLabel)
						taskTitleLabel.Draw(g);

					foreach (IWizLabel label in this.GetResourceHeaderLabels())
					{
						if (label.IsManualLabel)
							label.Draw(g);
					}
				}
				else if (labelsToDraw == DrawLabelTypeEnum.DrawAutomaticLabelsOnly)
				{
					if (!this.taskTitleLabel.IsManualLabel)
						taskTitleLabel.Draw(g);

					foreach (IWizLabel label in this.GetResourceHeaderLabels())
					{
						if (label.IsManualLabel)
							continue;

						label.Draw(g);
					}
				}

				//Draw Labels for each Task
				foreach (WizTask task in tasks.Values)
				{
					task.DrawLabels(g, labelsToDraw);
				}

				//Draw Labels for the header
				header.DrawLabels(g, labelsToDraw);

			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		#endregion

		#region Label Menu
		/// <summary>
		/// Each check mark mirrors one bit of labelsDisplayMask, as read through ShowLabel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void UpdateLabelMenu()
		{
			Shell.Window.SetToolChecked(MENU_ITEM_END_DATE, this.ShowLabel(LabelTypeEnum.End_Date));
			Shell.Window.SetToolChecked(MENU_ITEM_START_DATE, this.ShowLabel(LabelTypeEnum.Start_Date));
			Shell.Window.SetToolChecked(MENU_ITEM_MILESTONE_DATE, this.ShowLabel(LabelTypeEnum.Milestone_Date));
			Shell.Window.SetToolChecked(MENU_ITEM_TIMELINE_LABEL, this.ShowLabel(LabelTypeEnum.TimeLine_Label));
			Shell.Window.SetToolChecked(MENU_ITEM_DURATION, this.ShowLabel(LabelTypeEnum.Duration_Label));
			Shell.Window.SetToolChecked(MENU_ITEM_MILESTONE_LABEL, this.ShowLabel(LabelTypeEnum.Milestone_Label));
		}

		/// <summary>
		/// Tests one bit of the mask. Label types without a case report true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ShowLabel(LabelTypeEnum labelType)
		{
			switch (labelType)
			{
				case LabelTypeEnum.Milestone_Date:
					return (this.labelsDisplayMask & GanttLabelDisplayEnum.ShowMilestoneDate) == GanttLabelDisplayEnum.ShowMilestoneDate;
				case LabelTypeEnum.Milestone_Label:
					return (this.labelsDisplayMask & GanttLabelDisplayEnum.ShowMilestoneFreeForm) == GanttLabelDisplayEnum.ShowMilestoneFreeForm;
				case LabelTypeEnum.Start_Date:
					return (this.labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineStartDate) == GanttLabelDisplayEnum.ShowTimeLineStartDate;
				case LabelTypeEnum.TimeLine_Label:
					return (this.labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineFreeForm) == GanttLabelDisplayEnum.ShowTimeLineFreeForm;
				case LabelTypeEnum.Duration_Label:
					return (this.labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineDuration) == GanttLabelDisplayEnum.ShowTimeLineDuration;
				case LabelTypeEnum.End_Date:
					return (this.labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineEndDate) == GanttLabelDisplayEnum.ShowTimeLineEndDate;
			}
			return true;
		}

		/// <summary>
		/// The refresh argument is not used; every bit is reapplied as changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateLabelDisplay(bool refresh)
		{
			this.UpdateLabelDisplay(GanttLabelDisplayEnum.ShowAll);
		}

		/// <summary>
		/// Hands each occurrence the whole mask together with the bits that changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateLabelDisplay(GanttLabelDisplayEnum changedFlags)
		{
			foreach (WizTask task in tasks.Values)
			{
				foreach (IWizOccurence occ in task.Occurrences.Values)
				{
					occ.SetLabelsVisibility(this.labelsDisplayMask, changedFlags);
				}
			}
		}
		#endregion

		#region Create Series and Segments
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override ISeries CreateSeries(string name, int rowIndex)
		{
			return new Series(name, rowIndex);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
		{
			return new Segment(rowIndex, columnIndex, text, val);
		}
		#endregion

		#region Create Tasks and Occurences
		/// <summary>
		/// Resource visibility follows showResourceColumn: Auto uses hasResources, and None leaves
		/// both columns hidden. Resource rectangles are assigned only when some column is selected.
		/// Each task then recalculates its own layout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CalculateTasks()
		{
			if (tasks.Count == 0)
				return;

			WizTask projTask = null;
			bool firstResVisible = false, secondResVisible = false;
			switch (showResourceColumn)
			{
				case ResourceColumnSelection.Auto:
					firstResVisible = hasResources[0];
					secondResVisible = hasResources[1];
					break;
				case ResourceColumnSelection.Both:
					firstResVisible = secondResVisible = true;
					break;
				case ResourceColumnSelection.Column1:
					firstResVisible = true;
					break;
				case ResourceColumnSelection.Column2:
					secondResVisible = true;
					break;
			}
			for (int i = 0; i < Tasks.Count; i++)
			{
				projTask = Tasks.GetByIndex(i) as WizTask;
				if (this.showResourceColumn != ResourceColumnSelection.None)
				{
					for (int j = 0; j < MAX_RESOURCE_COLUMNS; j++)
					{
						projTask.SetResourceLocation(j, chartLayout.GetGanttResourceColRect(j),
								resourcesAlignment[j]);
					}
				}
				projTask.SetResourceVisible(0, firstResVisible);
				projTask.SetResourceVisible(1, secondResVisible);
				projTask.Recalculate();
			}
		}

		/// <summary>
		/// Only when useAutoDateRange is set, scans every occurrence's start and end values. For
		/// example, occurrences (5, 9) and (3, 12) give a range of 3..12. With no occurrences, the
		/// header's current range is written back through the setters.
		/// </summary>
		private void UpdateDateRange()
		{
			long minDate = long.MaxValue;
			long maxDate = long.MinValue;
			WizTask task = null;
			if (useAutoDateRange)
			{
				for (int rowIndex = 0; rowIndex < tasks.Values.Count; rowIndex++)
				{
					task = (WizTask)tasks.GetByIndex(rowIndex);
					for (int occurenceIndex = 0; occurenceIndex < task.Occurrences.Values.Count; occurenceIndex++)
					{
						IWizOccurence occur = task.Occurrences.GetByIndex(occurenceIndex) as IWizOccurence;

						if (occur.StartDate.Value < minDate)
							minDate = occur.StartDate.Value;
						if (occur.StartDate.Value > maxDate)
							maxDate = occur.StartDate.Value;

						if (occur.EndDate.Value < minDate)
							minDate = occur.EndDate.Value;
						if (occur.EndDate.Value > maxDate)
							maxDate = occur.EndDate.Value;
					}
				}
				if (minDate != long.MaxValue)
					RangeStartDate = minDate;
				if (maxDate != long.MinValue)
					RangeEndDate = maxDate;
				// Both sentinels remain only when no occurrence was scanned, since any single
				// occurrence updates both.
				if (minDate == long.MaxValue & maxDate == long.MinValue)
				{
					RangeStartDate = header.RangeStartDate;
					RangeEndDate = header.RangeEndDate;
				}

			}
		}

		/// <summary>
		/// Recalculate the chart
		///
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RecalculatePreviewChart()
		{
			RecalculateChart(false);
		}

		/// <summary>
		/// Recalculate the chart
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RecalculateChart()
		{
			RecalculateChart(true);
		}

		/// <summary>
		/// Saves IgnoreOnLabelsChanged and suppresses label change handling during layout,
		/// restoring the saved value in finally even on error. Errors are shown to the user rather
		/// than rethrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RecalculateChart(bool invalidate)
		{
			bool ignoreOnLabelsChanged = Session.IgnoreOnLabelsChanged;
			try
			{
				Session.IgnoreOnLabelsChanged = true;

				// Layout comes first, because every rectangle read below comes from chartLayout.
				this.SetLayout(showResourceColumn);

				PointF ptChartLocation = chartLayout.ChartBorder.Location;
				SizeF szChart = chartLayout.ChartBorder.Size;
				RectangleF rtGanttHeader = chartLayout.GetGanttTimeHeaderRect();
				header.Location = rtGanttHeader.Location;
				header.Size = rtGanttHeader.Size;
				// The header is placed and recalculated before the date line, because the line's x
				// position comes from header.GetLocationByDate.
				header.Recalculate();

				if (dateLine != null)
				{
					RectangleF rtDiagramRect = chartLayout.GetGanttPlotRect();
					float xLocation = header.GetLocationByDate(dateLine.Date.Value, TimePeriodLocationEnum.Middle).X;
					dateLine.SetLocation(xLocation, rtDiagramRect.Top, rtDiagramRect.Bottom);
					// The line is visible only when its date lies within the inclusive range.
					dateLine.Visible = (this.dateLine.Date.Value >= rangeStartDate &&
						this.dateLine.Date.Value <= rangeEndDate);
				}

				RectangleF rtTaskHeader = chartLayout.GetGanttTaskHeaderRect();
				this.taskTitleLabel.Recalculate(rtTaskHeader);

				if (showResourceColumn != ResourceColumnSelection.None)
				{
					for (int i = 0; i < resourceTitleLabels.Length; i++)
					{
						IWizLabel curLabel = resourceTitleLabels[i];
						if (curLabel != null)
						{
							curLabel.Recalculate(chartLayout.GetGanttResourceHeaderRect(i), System.Drawing.ContentAlignment.MiddleCenter);
						}
					}
				}
				// Labels are calculated after every owner has its final position. The fit test,
				// which sets MaximumFontPoint, is skipped in preview.
				labelManager.CalculateLabels();
				
				if (!this.inPreview)
					MaximumFontPoint = labelManager.FitTestLabels();

				if (invalidate)
					Invalidate();
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.Message);
			}
			finally
			{
				Session.IgnoreOnLabelsChanged = ignoreOnLabelsChanged;
			}

		}

		/// <summary>
		/// Dimensions are the largest occurrence row and column indices, each clamped to at least
		/// 0. For example, occurrences at (3, 8) and (5, 6) give [5, 8]. The foreach casts every
		/// occurrence to WizMilestone.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object[,] GetOccurrencesArray()
		{
			long maxRows = 0, maxCol = int.MinValue;
			foreach (WizTask task in tasks.Values)
				foreach (WizMilestone ms in ((SortedList)task.Occurrences).Values)
				{
					if (ms.RowIndex > maxRows)
						maxRows = ms.RowIndex;
					if (ms.ColIndex > maxCol)
						maxCol = ms.ColIndex;
				}

			if (maxRows < 0)
				maxRows = 0;
			if (maxCol < 0)
				maxCol = 0;

			return new object[maxRows, maxCol];
		}

		/// <summary>
		/// Adds 1 so the highest row index fits. For example, tasks in rows 1..4 give [5, 1], and
		/// an empty list gives [1, 1].
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object[,] GetTasksArray()
		{
			long maxRows = int.MinValue;
			if (this.tasks.Count == 0)
				maxRows = 0;
			else
			{
				foreach (WizTask task in tasks.Values)
					if (task.RowIndex > maxRows)
						maxRows = task.RowIndex;
			}

			if (maxRows < 0)
				maxRows = 0;

			return new object[maxRows + 1, 1];
		}
		#endregion

		#region Header Publics
		public WizTimePeriodFormat Level1
		{
			get { return header.Level1; }
			set { Header.Level1 = value; }
		}

		public WizTimePeriodFormat Level2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return header.Level2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { Header.Level2 = value; }
		}
		#endregion

		#region Dates
		/// <summary>
		/// Setting the flag recomputes the range immediately when it is on.
		/// </summary>
		public bool UseAutoDateRange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return useAutoDateRange; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				useAutoDateRange = value;
				UpdateDateRange();
			}
		}

		/// <summary>
		/// The header receives the value before the field is stored, and only when a header exists.
		/// </summary>
		public long RangeStartDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return rangeStartDate; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (header != null)
					header.RangeStartDate = value;

				rangeStartDate = value;
			}
		}

		public long RangeEndDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return rangeEndDate; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (header != null)
				{
					header.RangeEndDate = value;
				}
				rangeEndDate = value;
			}
		}
		#endregion

		#region Properties Accesors

		public IWizLabel TaskTitleLabel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return taskTitleLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { taskTitleLabel = value; }
		}

		public WizHeader Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return header; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { header = value; }
		}

		/// <summary>
		/// Turning the line off discards the object and its settings. Turning it on creates a
		/// default line only if none exists.
		/// </summary>
		public bool DisplayTodayLine
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (dateLine != null); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (!value)
				{
					dateLine = null;
					return;
				}
				if (dateLine != null)
				{
					return;
				}
				else
				{
					dateLine = new WizDateLine();
				}
			}
		}

		public bool DisplayTaskDataAreaGridlines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return displayTaskDataAreaGridlines; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { displayTaskDataAreaGridlines = value; }
		}

		public bool DisplayResourceDataAreaGridlines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return displayResourceDataAreaGridlines; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { displayResourceDataAreaGridlines = value; }
		}

		public bool DisplayHorizTimelineDataAreaGridlines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return displayHorizTimelineDataAreaGridlines; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { displayHorizTimelineDataAreaGridlines = value; }
		}

		public HeaderTypeEnum DisplayVertTimelineDataAreaGridlines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return displayVertTimelineDataAreaGridlines; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { displayVertTimelineDataAreaGridlines = value; }
		}

		public DatesFormatEnum DateFormatType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return dateFormatType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { dateFormatType = value; }
		}

		public int LanguageID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return header.LanguageID; }
		}

		/// <summary>
		/// Applies the layout immediately but does not recalculate positions; RecalculateChart does
		/// that.
		/// </summary>
		public ResourceColumnSelection ShowResourceColumn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return showResourceColumn; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				showResourceColumn = value;
				this.SetLayout(value);
			}
		}

		/// <summary>
		/// The switch reads the field showResourceColumn. Every caller here passes that same field,
		/// so the two agree. Auto shows the columns recorded in hasResources, so it reflects the
		/// last GetTasksFromSpreadsheet pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void SetLayout(ResourceColumnSelection selection)
		{
			switch (showResourceColumn)
			{
				default: return;
				case ResourceColumnSelection.None:
					chartLayout.ShowResourceColumns(false, false);
					return;
				case ResourceColumnSelection.Column1:
					chartLayout.ShowResourceColumns(true, false);
					return;
				case ResourceColumnSelection.Column2:
					chartLayout.ShowResourceColumns(false, true);
					return;
				case ResourceColumnSelection.Both:
					chartLayout.ShowResourceColumns(true, true);
					return;
				case ResourceColumnSelection.Auto:
				{
					chartLayout.ShowResourceColumns(hasResources[0], hasResources[1]);
				}
				break;
			}
		}

		/// <summary>
		/// Handle mouse clicks on chart diagram.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool HitTestChartObjects(PointF pt)
		{
			ISelectable selectedSegment = null;
			selectedSegment = dateLine != null && dateLine.Contains(pt) ? dateLine : null;

			if (selectedSegment == null)
			{
				foreach (WizTask task in tasks.Values)
				{
					selectedSegment = task.HitTest(pt);
					if (selectedSegment != null)
						break;
				}
			}

			if (selectedSegment != null)
			{
				AddSelectedSegmentOrSeries(selectedSegment);
				return true;
			}
			return false;
		}

		/// <summary>
		/// When the new object's type differs from the first selected item's, the selection is
		/// cleared first, which keeps the list to one type. The same object is never added twice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AddSelectedSegmentOrSeries(ISelectable obj)
		{
			if (selectedSegments.Count != 0)
			{
				if (!this.selectedSegments[0].GetType().Equals(obj.GetType()))
				{
					DeselectAll();
				}
			}
			if (!SelectedSegments.Contains(obj))
				SelectedSegments.Add(obj);

			obj.Selected = true;
			SetContextMenu(obj);

			OnSelectedItemChange();
		}

		/// <summary>
		/// Called after an item is added, so the count is at least 1. The label menu items are
		/// visible with one selected item and hidden once several are selected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetContextMenu(ISelectable obj)
		{
			bool isVisible;
			switch (selectedSegments.Count)
			{
				case 0:
					isVisible = true; break;
				case 1:
					isVisible = true; break;
				default:
					isVisible = false; break;
			}
			Shell.Window.SetToolVisibleEnable(Resource.MENU_LABELS_END_DATE, isVisible, true);
			Shell.Window.SetToolVisibleEnable(Resource.MENU_LABELS_START_DATE, isVisible, true);
			Shell.Window.SetToolVisibleEnable(Resource.MENU_LABELS_DUARATION, isVisible, true);
			Shell.Window.SetToolVisibleEnable(Resource.MENU_LABELS_MILESTONE_DATE, isVisible, true);
			Shell.Window.SetToolVisibleEnable(Resource.MENU_LABELS_TIMELINE_LABEL, isVisible, true);
			Shell.Window.SetToolVisibleEnable(Resource.MENU_LABELS_MILESTONE_LABEL, isVisible, true);

			obj.SetContextMenu();
		}

		public ContentAlignment[] ResourcesAlignment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return resourcesAlignment; }
		}

		/// <summary>
		/// Row 0 is the single header row, matching the row where resource titles are read.
		/// </summary>
		public override int PredefinedHeaderRows
		{
			get { return 1; }
		}
		#endregion

		#region Background

		public override WizColor ChartBackgroundColor
		{
			get { return base.ChartBackgroundColor; }
		}

		/// <summary>
		/// Assignments have no effect here; the value always comes from the base.
		/// </summary>
		public override bool UseBackgroundColor
		{
			get
			{
				return base.UseBackgroundColor;
			}
			set
			{
			}
		}

		/// <summary>
		/// Only colors that are already set are replaced with the Gantt defaults; periods, header
		/// and tasks with a null color stay null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateBorderColors()
		{
			foreach (WizTimePeriod wtp in Header.Level1TimePeriods)
			{
				if (wtp.BackgroundColor != null)
					wtp.BackgroundColor = WizColor.GanttTimePeriodHightlight;
			}
			foreach (WizTimePeriod wtp in Header.Level2TimePeriods)
			{
				if (wtp.BackgroundColor != null)
					wtp.BackgroundColor = WizColor.GanttTimePeriodHightlight;
			}
			if (this.Header.BackgroundColor != null)
				Header.BackgroundColor = WizColor.GanttHeaderBackground;

			foreach (WizTask task in Tasks.Values)
			{
				if (task.ShadingColor != null)
					task.ShadingColor = WizColor.GanttTaskShading;
			}
		}

		/// <summary>
		/// For custom colors with a display order above 0, the color is looked up again in
		/// WizardColors by that order. For example, a timeline using display order 3 gets the
		/// current entry for 3.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateCustomColors()
		{
			foreach (WizTask task in Tasks.Values)
			{
				foreach (IWizOccurence occur in task.Occurrences.Values)
				{
					if (occur is WizTimeLine)
					{
						if (((WizTimeLine)occur).TimeLineStyle.IsColorCustom &&
							((WizTimeLine)occur).TimeLineStyle.Color.DisplayOrderUI > 0)
						{
							((WizTimeLine)occur).TimeLineStyle.SetColor(
								WizColor.WizardColors.GetByDisplayOrderUI(((WizTimeLine)occur).TimeLineStyle.Color.DisplayOrderUI), true);
						}
					}
					else if (occur is WizMilestone)
					{
						if (((WizMilestone)occur).StartMarkerStyle.IsColorCustom)
						{
							if (((WizMilestone)occur).StartMarkerStyle.Color.DisplayOrderUI > 0)
								((WizMilestone)occur).StartMarkerStyle.SetColor(
									WizColor.WizardColors.GetByDisplayOrderUI(((WizMilestone)occur).StartMarkerStyle.Color.DisplayOrderUI), true);
						}
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ResetCustomColors()
		{

		}
		#endregion

		#endregion
	}
}
