using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace Wizard2004
{
    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        #region Declare
        /// <summary>
        /// The Event Handles for label selection changed events
        /// </summary>
        public event EventHandler SelectedLabelsCollectionChanged;

        /// <summary>
        /// Current chart obj
        /// </summary>
        protected IChartPolicy chart;

        /// <summary>
        /// The main controller for the label UI
        /// </summary>
        protected static ILabelManagerCtrl labelManagerCtrl;

        /// <summary>
        /// Store all labels in the chart
        /// </summary>
        protected static ArrayList allLabels;

        /// <summary>
        /// Store selected labels
        /// </summary>
        protected static ArrayList selectedLabels;

        /// <summary>
        /// The number of label(s) selected
        /// </summary>
        private static int selectedLabelsCount;

        private int updateCount;

        /// <summary>
        /// Used for subscribe/undesubscribe to events
        /// </summary>
        private bool eventsSubscribed;

        /// <summary>
        /// A color to store white
        /// </summary>
        private static WizColor whiteColor;
        #endregion

        #region Constructor
        /// <summary>
        /// Clear all static object
        /// </summary>
        public static void ClearStatic()
        {
            // Everything here is static and shared across instances; after this call the control
            // is null until InitializeLabelManagerUI runs again, and the methods that check
            // labelManagerCtrl do nothing until then.
            labelManagerCtrl = null;
            selectedLabels = new ArrayList();

            whiteColor = null;
            allLabels = new ArrayList();

        }
        #endregion Constructor

		#region Public property

        /// <summary>
        /// Chart object
        /// </summary>
        public IChartPolicy ChartPolicy
        {
            get { return chart; }
            set { chart = value; }
        }
        #endregion Public property

        #region IDisposable Members

        /// <summary>
        /// Destory the object
        /// </summary>
        /// <remarks>
        /// 1. Unsubscribe to the label selection changed event
        /// </remarks>
        public void DisposeX()
        {
            chart = null;

            // Removing a handler that was never added is a no-op for a C# event, so this is
            // harmless when SubscribeToEvents was never called. eventsSubscribed is not reset
            // here, so a later SubscribeToEvents on this object will not add the handlers again.
            Session.LabelSelectionChanged -= new Session.LabelSelectionChangedHandler(OnLabelSelectionChanged);

            Session.LabelsChanged -= new Session.LabelsChangedHandler(OnLabelsChanged);
        }
        #endregion

		#region Public functions
       
        /// <summary>
        /// Refresh all label collections
        /// </summary>
        public void RefreshAllLabelsCollection()
        {
            // allLabels is static, so this replaces the collection shared by every LabelManager
            // instance, not only this one.
            LabelManager.allLabels = GetAllLabels();
        }

        /// <summary>
        /// Apply format change to the labels collection
        /// </summary>
        /// <param name="labelType">The type of the labels (e.g，defined hotspot labels, the whole chart labels)</param>
        public void ResetLabels(LabelTypeEnum labelType)
        {
            // When user select "Apply To" and press "Apply", label format change applies to its collection
            // Currently, there are 5 types of label collection:
            // LabelTypeEnum.ConverageLabel,LabelTypeEnum.GridLabel, LabelTypeEnum.LegendLabel,LabelTypeEnum.ReferenceBubbleLabelLabelTypeEnum.XAxisLabel,
            // LabelTypeEnum.RegressionLineLabel,LabelTypeEnum.YAxisLabel,LabelTypeEnum.Y2AxisLabel, 
            // And Whole Chart Labels
            // For each labels collection, need to make it unplaced
            foreach (IWizLabel label in LabelManager.allLabels)
            {
                // Only labels whose LabelType equals the requested type are made unplaced; labels
                // of other types keep their placement.
                if (label.LabelType == labelType)
                {
                    label.MakeUnplaced();
                }
            }
        }

        /// <summary>
        /// Update annotations
        /// </summary>
        public virtual void UpdateAnnontations()
        {
        }

        
        /// <summary>
        /// Figure out which label is mouse over and update its PropertyWindow status bar
        /// </summary>
        /// <returns>Label found</returns>
        public IWizLabel HoverTestLabels(PointF point)
        {
            IWizLabel destLabel;
            int i = 0;    // number of selected labels
            // Only selectable labels count toward the selection; the loop breaks as soon as a
            // second one is seen, so the cost stays small for large selections.
            foreach (IWizLabel lbl in LabelManager.selectedLabels)
            {
                if (lbl.IsSelectable)
                {
                    ++i;
                }
                if (i > 1)
                {
                    break;
                }
            }
            // i stops counting at 2, so this is true only when exactly one selectable label is
            // selected; with zero or two or more it is false and the status bar is updated on
            // hover.
            bool multipleLabelsSelected = i == 1;
            if (HitTestLabels(point, out destLabel))
            {
                // The status bar is left alone while exactly one selectable label is selected, so
                // hovering does not overwrite the details of that label.
                if ((destLabel != null) && !multipleLabelsSelected)
                {
                    // Update the status bar information
                    Shell.Window.ShowStatusBarInfo(destLabel);
                }
            }
            else
            {
                // Moving off every label clears the status bar, but again only when the selection
                // is not exactly one selectable label.
                if (!multipleLabelsSelected)
                {
                    Shell.Window.ClearStatusBarInfo();
                }
               
            }
            return destLabel;
        }

        /// <summary>
        /// Figure out which label is mouse first hovered over in the list and update its PropertyWindow status bar
        /// </summary>
        /// <param name="label">Label found</param>
        public bool HitTestLabels(PointF point, out IWizLabel label)
        {
            // label is always assigned, so callers get null whenever the result is false.
            label = null;

            // Try to see if there is any label under the mouse
            try
            {
                // The first label in allLabels whose hit test succeeds wins, so the order of
                // allLabels decides which of several overlapping labels is reported.
                foreach (IWizLabel lbl in LabelManager.allLabels)
                {
                    if (HitTestLabel(point, lbl))
                    {
                        label = lbl;
                        // The context menu is set on the hit label before returning, so a right
                        // click that follows acts on the label under the mouse.
                        label.SetContextMenu();
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

		#region Protected funtions

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Cloned object</returns>
        public abstract object Clone();

        /// <summary>
        /// Initialze list view column header and IWizLabel text color
        /// </summary>
        protected virtual void InitializeListViews()
        {
        }

        /// <summary>
        /// Update the label manager view
        /// </summary>
        /// <param name="retainCurrentItemView">Flag To Retain The Current Item View</param>
        public void UpdateLabelManager(bool retainCurrentItemView)
        {
            int selectedViewIndex;

            // The control is static and may not be attached yet; with no control there is nothing
            // to update.
            if (labelManagerCtrl == null)
            {
                return;
            }

            if (retainCurrentItemView)
            {
                // The view index is read before ClearItems so the same view can be brought back
                // into sight once the lists are rebuilt.
                selectedViewIndex = labelManagerCtrl.SelectedViewIndex;
            }
            else
            {
                selectedViewIndex = 0;
            }

            // The items are cleared before the derived class refills the list views, so rebuilding
            // does not leave duplicate entries.
            labelManagerCtrl.ClearItems();

            // Update label manger label list views
            DebugControl.performanceMonitor.StartWatch(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(228868));
            UpdateLabelManagerListView();
            DebugControl.performanceMonitor.StopWatchAndLog(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(228940));

            DebugControl.performanceMonitor.StartWatch(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(229012));

            if (retainCurrentItemView)
            {
                // The selected labels are restored only when the current view is kept; with false
                // the selection in the lists is not restored and view 0 is used.
                RetainSelectedLabelsCollection();

                labelManagerCtrl.EnsureVisible(selectedViewIndex);
            }

            DebugControl.performanceMonitor.StopWatchAndLog(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(229066));

            DebugControl.performanceMonitor.StopWatchAndLog(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(229120));

            // Refresh radio button's foreground color
            RefreshRadioForeColor();

            DebugControl.performanceMonitor.StopWatchAndLog(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(229188));
        }

        /// <summary>
        /// Update label manager chart specific list views
        /// </summary>
        protected virtual void UpdateLabelManagerListView()
        {
        }

        /// <summary>
        /// Update list view labels which are others than X, Y, and Y2 axis labels
        /// </summary>
        /// <param name="listView"> List view needs to be updated</param>
        protected void UpdateListViewLabelsOthers(LabelManagerListViewsEnum listView)
        {
            if (chart is ILinearYAxis)
            {
                foreach (IWizLabel label in ((ILinearYAxis)chart).YAxis.GetAllLabels())
                {
                    AddNewLabelLVItem(listView, label.Description, label);
                }
            }

            if (chart is ILinearY2Axis)
            {
                foreach (IWizLabel label in ((ILinearY2Axis)chart).Y2Axis.GetAllLabels())
                {
                    AddNewLabelLVItem(listView, label.Description, label);
                }
            }

            // A categorical X axis may be null, so it is checked before its labels are read.
            if ((chart is ICategoricalXAxis) && ((ICategoricalXAxis)chart).XAxis != null)
            {
                foreach (IWizLabel label in ((ICategoricalXAxis)chart).XAxis.GetAllLabels())
                {
                    AddNewLabelLVItem(listView, label.Description, label);
                }
            }

            if (chart is ILegend)
            {
                foreach (IWizLabel label in ((ILegend)chart).Legend.GetAllLabels(false))
                {
                    AddNewLabelLVItem(listView, label.Description, label);
                }
            }

            // A Mekko chart has both X axis interfaces; the one it does not use is null.
            if ((chart is ILinearXAxis) && ((ILinearXAxis)chart).XAxis != null)
            {
                // Bubble charts list only the reference bubble label, and only while it is
                // visible; every other chart with a linear X axis lists its X axis labels and, if
                // it has them, its regression line labels.
                if (!(this is BubbleChartLabelManager))
                {
                    foreach (IWizLabel lbl in ((Axis)((ILinearXAxis)chart).XAxis).GetAllLabels())
                    {
                        AddNewLabelLVItem(listView, lbl.Description, lbl);
                    }

                    IRegressionLines regLineChart = chart as IRegressionLines;
                    if (regLineChart != null)
                    {
                        foreach (IWizLabel label in regLineChart.GetRegressionLabels())
                        {
                            AddNewLabelLVItem(listView, label.Description, label);
                        }
                    }
                }
                else
                {
                    IBubbleChart bubbleChart = chart as IBubbleChart;

                    if (bubbleChart != null && bubbleChart.IsReferenceBubbleVisible)
                    {
                        AddNewLabelLVItem(listView, bubbleChart.ReferenceBubbleLabel.Description, bubbleChart.ReferenceBubbleLabel);
                    }
                }
            }

        }

		#endregion

        #region events subscription
        /// <summary>
        /// Subscribes events
        /// </summary>
        public void SubscribeToEvents()
        {
            // The flag guards against adding the same handlers twice, which would make each
            // session event run the handler twice.
            if (!eventsSubscribed)
            {
                Session.LabelSelectionChanged += new Session.LabelSelectionChangedHandler(OnLabelSelectionChanged);
                Session.LabelsChanged += new Session.LabelsChangedHandler(OnLabelsChanged);
            }

            eventsSubscribed = true;
        }

        /// <summary>
        /// Unsubscribes events
        /// </summary>
        public void UnsubscribeToEvents()
        {
            // eventsSubscribed is cleared so that a later SubscribeToEvents adds the handlers
            // again.
            Session.LabelsChanged -= new Session.LabelsChangedHandler(OnLabelsChanged);
            Session.LabelSelectionChanged -= new Session.LabelSelectionChangedHandler(OnLabelSelectionChanged);

            eventsSubscribed = false;
        }
        #endregion

        #region Radio Button Color
        /// <summary>
        /// Initialze label manger UI
        /// </summary>
        public void InitializeUI()
        {
            if (labelManagerCtrl != null)
            {
                RefreshLabelManagerUI();
            }
        }

        /// <summary>
        /// Refresh the label manager UI with proper information
        /// Need to be used by all derived classes if not satisfied
        /// </summary>
        protected virtual void RefreshLabelManagerUI()
        {
            if (labelManagerCtrl != null)
            {
                InitializeListViews();
                UpdateLabelManager(false);
                labelManagerCtrl.SetPopupMenus();
                // The first view is shown after the lists have been rebuilt.
                labelManagerCtrl.SelectedViewIndex = 0;

                // Refresh the whole label manager control
                labelManagerCtrl.Invalidate();
            }
        }

        /// <summary>
        /// Does the label manager list views contains any unplaced labels
        /// </summary>
        /// <param name="view">Label manager view</param>
        /// <returns>True if the view contains unplaced labels; false otherwise</returns>
        protected static bool ViewContainsUnplacedLabels(LabelManagerListViewsEnum view)
        {
            bool containsUnplaced;
            try
            {
                // Any failure while reading a view, including a null control or a null label
                // array, is treated as the view holding no unplaced labels, so its button is not
                // shown in red.
                IWizLabel[] labels = labelManagerCtrl.GetAllLabels(view);

                for (int i = 0; i < labels.Length; i++)
                {
                    // One unplaced label is enough to mark the view, so the scan stops at the
                    // first one.
                    if (labels[i].Status == LabelStatusEnum.Unplaced)
                    {
                        containsUnplaced = true;
                        return containsUnplaced;
                    }
                }

                containsUnplaced = false;
                return containsUnplaced;
            }
            catch (Exception)
            {
                containsUnplaced = false;
                return containsUnplaced;
            }
        }

        /// <summary>
        /// Refresh radio buttons foreground color
        /// Red: contains unplaced labels  
        /// Black: all placed labels
        /// </summary>
        protected static void RefreshRadioForeColor()
        {
            // Label List View
            if (labelManagerCtrl != null)
            {
                // Color.Empty leaves the button at its default color instead of forcing black; the
                // four views are checked one after another, each with its own scan of its labels.
                labelManagerCtrl.SetNavigationPane1ButtonColor(LabelManagerListViewsEnum.ListView1, ViewContainsUnplacedLabels(LabelManagerListViewsEnum.ListView1) ? System.Drawing.Color.Red : System.Drawing.Color.Empty);
                labelManagerCtrl.SetNavigationPane1ButtonColor(LabelManagerListViewsEnum.ListView2, ViewContainsUnplacedLabels(LabelManagerListViewsEnum.ListView2) ? System.Drawing.Color.Red : System.Drawing.Color.Empty);
                labelManagerCtrl.SetNavigationPane1ButtonColor(LabelManagerListViewsEnum.ListView3, ViewContainsUnplacedLabels(LabelManagerListViewsEnum.ListView3) ? System.Drawing.Color.Red : System.Drawing.Color.Empty);
                labelManagerCtrl.SetNavigationPane1ButtonColor(LabelManagerListViewsEnum.ListView4, ViewContainsUnplacedLabels(LabelManagerListViewsEnum.ListView4) ? System.Drawing.Color.Red : System.Drawing.Color.Empty);
            }
        }
        
        #endregion

        #region Others
        /// <summary>
        /// Initializes the label manager ui for all the label types.
        /// </summary>
        /// <param name="lmCtrl">Label manager control</param>
        public static void InitializeLabelManagerUI(ILabelManagerCtrl lmCtrl)
        {
            // The control is static, so one control is shared by every LabelManager instance until
            // ClearStatic sets it back to null.
            labelManagerCtrl = lmCtrl;
        }

        /// <summary>
        /// Updated UI displays so that they reflect the current states
        /// </summary>
        public void UpdateUIDisplay()
        {

            UpdateContextMenuItems();

            RefreshListViewsDisplay();

            RefreshLabelsDisplay();
        }

        public abstract void UpdateLabelTextColor();

        public abstract void saveButtonsLayout();

        /// <summary>
        /// Annotate
        /// </summary>
        public abstract void Annotate();

        /// <summary>
        /// Annotate the labels that haven't been annotated
        /// </summary>
        /// <remarks> The method can save computation time when user wants to change annotations</remarks>
        public abstract void AnnotateAllUnplaced();

        /// <summary>
        /// Figure out the size of text so the test can fit the given percentage
        /// of labels, between max and min font points, decrementing by fontPointDecrement.
        /// </summary>
        /// <param name="fontPointMax">Max font size</param>
        /// <param name="fontPointMin">Min font size</param>
        /// <param name="fontPointDecrement">Font size decrement step size</param>
        /// <param name="fontPointSmartPlaceMin">Min font size is allowed for smart-place</param>
        /// <param name="desiredFitTestPercentage">expected percentage of labels that should fit</param>
        /// <returns>does label fit the test or not</returns>
        protected abstract bool PerformFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement,
                                               int fontPointSmartPlaceMin, double desiredFitTestPercentage);

        public abstract void UpdateAnnontatedLabelsColor();
        #endregion
    }
}
