/*
 * Moves bar segments into the chart's Other series, taking either the selected labels or every
 * visible unplaced label. Both public entry points filter segments, then call AddSegmentsToOther,
 * which first opens a dialog to pick or create an Other series when none exists. Charts whose
 * policy lacks IOtherSeries show an error instead.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using Wizard2004;

namespace Wizard2004
{
	public class Dialogs
	{
		/// <summary>
		/// Single shared instance, exposed through Controller.
		/// </summary>
		static Dialogs instance = new Dialogs();
		public static Dialogs Controller {get {return instance;}}
		IChartPolicy chart {get {return Session.ChartPolicy;}}
		IChartPolicy ChartPolicy {get {return Session.ChartPolicy;}}

		public void AddSelectedLabelsToOther()
		{
			AddToOther();
			ChartPolicy.LabelManager.UpdateUIDisplay();
		}

		/// <summary>
		/// Returns false when the chart lacks IOtherSeries, already has an Other series, the dialog
		/// is not OK, or the new name is empty.
		/// </summary>
		bool AssignOtherSeries()
		{
			IOtherSeries ios = chart as IOtherSeries;
			if(ios == null) return false;
			if(ios.Other != null) return false;

			//display dialog box
			AssignOtherSeriesDlg dlg = new AssignOtherSeriesDlg(ios);
			dlg.ShowInTaskbar = false;
			dlg.ShowDialog();
			if(dlg.DialogResult == DialogResult.OK)
			{
				int seriesIndex = dlg.ExistingSeriesAsOther;
				// -1 means no existing series was picked, so a new series is created from the
				// typed name and the spreadsheet refreshed.
				if(seriesIndex != -1)
				{
					ios.AddOtherSeries(seriesIndex);
				}
				else
				{
					string label = dlg.NewOtherSeriesName;
					if(label == "") return false;
					ios.CreateNewOtherSeries(label);
					chart.UpdateSpreadSheet();
				}
				return true;
			}
			return false;
		}


		public void AddAllUnplacedLabelsToOther()
		{
			LabelManager.ClearAllSelectedLabels();
			IOtherSeries ios = chart as IOtherSeries;
			if(ios == null)
			{
				RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, Resources.This_chart_type_does_not_suppo);
				return;
			}
			System.Collections.ArrayList sgmts = new System.Collections.ArrayList();
			foreach(IBarSegment bs in ios.GetBarSegments())
			{
				// Skips hidden labels, placed labels and segments already in the Other series.
				if(bs.Label.Visible && !bs.Label.IsPlaced && !bs.SeriesIsTheOtherSeries) sgmts.Add(bs);
			}
			if(sgmts.Count > 0 && AddSegmentsToOther(sgmts))
			{
				Session.UndoStack.Add(ios,UndoOperationEnum.ModifyLayout,null);
			}
		}

		bool AddSegmentsToOther(System.Collections.ArrayList sgmts)
		{
			IOtherSeries ios = chart as IOtherSeries;
			if(ios == null) return false;

			bool newOtherSeries = false;
			if(ios.Other == null)
			{
				if(! AssignOtherSeries()) return false;
				newOtherSeries = true;
			}
			ChartPolicy.LabelManager.AddToOther(sgmts,newOtherSeries);
			// Labels move even when Other already existed, but this then returns false, so callers
			// add an undo entry only after a new Other series was assigned.
			return newOtherSeries;
		}


		public void AddToOther()
		{
			IOtherSeries ios = chart as IOtherSeries;
			if(ios == null)
			{
				RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, Resources.This_chart_type_does_not_suppo);
				return;
			}
			System.Collections.ArrayList sgmts = new System.Collections.ArrayList();
			foreach(object wo in LabelManager.SelectedLabels)
			{
				// Selected labels whose parent is not a bar segment yield null and are dropped.
				IBarSegment bs = ((IWizLabel)wo).Parent as IBarSegment;
				if(bs != null && !bs.Label.IsInOther && !bs.SeriesIsTheOtherSeries)
				{
					sgmts.Add(bs);
				}
			}
			if(sgmts.Count > 0 && AddSegmentsToOther(sgmts))
			{
				Session.UndoStack.Add(ios,UndoOperationEnum.ChangeColor,null);
			}
		}
	}
}
