/*
 * Declares the Gantt chart contract, declared partial. It covers task calculation, header, task
 * and resource label lists, two heading levels, gridline and shading options, the date and today
 * lines, and operations on the selected milestones and timelines. Dates are passed as long values
 * and mapped to a float coordinate by GetDateLocation.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;



namespace Wizard2004
{
	public partial interface IGanttChartPolicy
	{
		FitTestParametersTable FitTestTable { get; }

		void CalculateTasks();

		ArrayList GetHeaderLabels();

		ArrayList GetTaskDescriptionLabels();
		ArrayList GetHeaderLevel1Labels();
		ArrayList GetHeaderLevel2Labels();
		IWizLabel TaskTitleLabel { get; }
		/// <summary>
		/// ResourceTitleLabels is an array that is replaced as a whole through its setter.
		/// </summary>
		IWizLabel[] ResourceTitleLabels {get; set;}

		/// <summary>
		/// Takes a long date and a TimePeriodLocationEnum and returns a float coordinate.
		/// </summary>
		float GetDateLocation(long date, TimePeriodLocationEnum location);

		SortedList Tasks { get; }

		WizHeader Header { get; }
		void UpdateParentLinks();

		WizTimePeriodFormat Level1 { get; set; }
		WizTimePeriodFormat Level2 { get; set; }

		bool DisplayTaskDataAreaGridlines { get; set; }
		bool DisplayResourceDataAreaGridlines { get; set; }
		bool DisplayHorizTimelineDataAreaGridlines { get; set; }
		HeaderTypeEnum DisplayVertTimelineDataAreaGridlines { get; set; }
		DatesFormatEnum DateFormatType { get; set; }

		Bullet GetBullet(int index);
		ResourceColumnSelection ShowResourceColumn { get; set; }
		/// <summary>
		/// GetResourceLabels comes in two overloads, one taking an int index and one taking no
		/// argument.
		/// </summary>
		ArrayList GetResourceLabels(int index);
		ArrayList GetResourceLabels();
		ArrayList GetResourceHeaderLabels();
		WizMilestone GetSelectedMilestone();
		WizTimeLine GetSelectedTimeline();

		ArrayList SelectedObjects { get; }

		WizDateLine DateLine { get; set; }
		bool DisplayTodayLine { get; set; }

		ShadingTypeEnum ShadingType { get; set; }

		WizTimePeriod CustomShadingPeriod { get; set; }

		bool TogleSelectedOccurenceLabel(GanttLabelDisplayEnum labelDisplay);

		void SetSelectedLabelsVisible(GanttLabelDisplayEnum labelDisplay, bool visible);

		/// <summary>
		/// The SetSelectedItems methods act on whatever is currently selected, and the getters
		/// above them return the selected milestone and timeline.
		/// </summary>
		void SetSelectedItemsColor(WizColor color);

		void SetSelectedItemsAutoStyle();

		void SetSelectedItemsWeight(float weight, TimelineItems item); //weight=size for Milestones

		void SetSelectedItemsStyle(int style, TimelineItems item);//style, linestyle, markerstyle

		WizTimeLineSelectedStyle GetSelectedTimelinesStyle();

		WizMilestoneSelectedStyle GetSelectedMilestonesStyle();

		/// <summary>
		/// Alignment is read and written per resource column index.
		/// </summary>
		ContentAlignment GetResourceAlignment(int columnIndex);
		void SetResourceAlignment(int columnIndex, ContentAlignment alignment);

		bool HasResources(int columnIndex);

		GanttLabelDisplayEnum LabelsDisplayMask { get; set; }

		bool ShowLabel(LabelTypeEnum labelType);
	}
}
