using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.TaskPane.AdornmentLines
{
	/// <summary>
	/// Used to specify start and end values for positing components over BarCharts, ClusteredBarCharts,
	/// or StackedBarCharts.
	/// </summary>
	public class LinePosition : BaseControl
	{
		#region Class data
		/// <summary>
		/// Keyed by segment Key, so each visible segment appears once. Lets the line's stored start
		/// and end segments be mapped back to their combo items.
		/// </summary>
		private Dictionary<string, ClusterBarSegmentComboValues> dictionaryClusterBarSegmentComboValues;
		private Dictionary<string, BarSegmentComboValues> dictionaryBarSegmentComboValues;
		/// <summary>
		/// Empty after a rejected change. Otherwise it names the position that was last accepted.
		/// </summary>
		private string changingPosition;
		
		/// <summary>
		/// Line being modified.
		/// </summary>
		private WizardAdornmentLine adornmentLine;

		private IContainer components = null;
		private DevExpress.XtraEditors.GroupControl startEndGroupBox;
		private DevExpress.XtraEditors.LabelControl startSegmentLabel;
		private DevExpress.XtraEditors.LabelControl endSegmentLabel;
		private DevExpress.XtraEditors.ComboBoxEditEx endSegmentComboBox;
		private DevExpress.XtraEditors.ComboBoxEditEx startSegmentComboBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		#endregion

		#region Properties
		/// <summary>
		/// Programmatically obtains the starting segment selection.
		/// </summary>
		[Browsable(false)]
		public object Start
		{
			// The item type depends on the line. Stacked comparison lines give
			// BarSegmentComboValues, other stacked lines give StackedBar, and non-stacked lines
			// give ClusterBarSegmentComboValues.
			get
			{
				return this.startSegmentComboBox.SelectedItem;
			}
		}

		/// <summary>
		/// Programmatically obtains the ending segment selection.
		/// </summary>
		[Browsable(false)]
		public object End
		{
			get
			{
				return this.endSegmentComboBox.SelectedItem;
			}
		}

		/// <summary>
		/// Obtains a description of the position that was last changed.
		/// </summary>
		public string ChangingPosition
		{
			get
			{
				return this.changingPosition;
			}
		}
		#endregion		
	
		#region Methods		
		/// <summary>
		/// This function initializes the LinePosition dialog with appropriate options based
		/// upon the parameters sent to this function.
		/// </summary>
		/// <param name="line"> Selected <see cref="WizardAdornmentLine"/>.</param>
		/// <param name="chart"> Chart over which this dialog was invoked. </param>
		public void InitLinePosition(WizardAdornmentLine line, IChartPolicy chart)
		{
			// disable callbacks while conducting initialization
			this.initializing = true;

			// Store the line we are editing
			this.adornmentLine = line;

			// If the line is not stacked, change the labels and resize the DropDownLists
			if (this.adornmentLine.isStacked == false)
			{
				// The label's text is replaced below, and the change in its width is moved out of
				// the combo box. The box shrinks by that amount and shifts right by the same
				// amount, so its right edge stays put. For example, if the label grows from 60 to
				// 90, the delta is 30, so a box 200 wide at Left 70 becomes 170 wide at Left 100.
				int firstArea = this.startSegmentLabel.Size.Width;
				this.startSegmentLabel.Text = WizardResourceManager.String("Stacking");
				firstArea = this.startSegmentLabel.Size.Width - firstArea;
				this.startSegmentComboBox.Size = new System.Drawing.Size(this.startSegmentComboBox.Size.Width - firstArea, this.startSegmentComboBox.Size.Height);
				this.startSegmentComboBox.Left = this.startSegmentComboBox.Left + firstArea;
				// The end label and box get the same width adjustment as the start pair.
				firstArea = this.endSegmentLabel.Size.Width;

				this.endSegmentLabel.Text = WizardResourceManager.String("BarDisplayOrder");
				firstArea = this.endSegmentLabel.Size.Width - firstArea;
				this.endSegmentComboBox.Size = new System.Drawing.Size(this.endSegmentComboBox.Size.Width - firstArea, this.endSegmentComboBox.Size.Height);
				this.endSegmentComboBox.Left = this.endSegmentComboBox.Left + firstArea;
			}

			// The chart must be an IBarChartPolicy. For any other chart the 'as' cast gives null
			// and this call throws.
			this.InitliazeComboBoxes(line, (chart as IBarChartPolicy).BarsDisplayOrder);

			// re-enable callbacks while conducting initialization
			this.initializing = false;
		}

		/// <summary>
		/// This function initilaizes the comboBoxes used in choosing the starting and ending position with the
		/// valid labels.
		/// </summary>
		/// <param name="line"> Selected Adornment Line. </param>
		/// <param name="bars"> <see cref="Bar"/> array list to used to display values. </param>
		private void InitliazeComboBoxes(WizardAdornmentLine line, ArrayList bars)
		{
			// Clear out the comboBox contents
			this.startSegmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// Hiding the text editor limits the boxes to list items, so the changing handlers only
			// ever see values that were added here.
			this.endSegmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// Both boxes are filled from the same loop, so they always hold the same items in the
			// same order.
			this.startSegmentComboBox.Properties.Items.Clear();
			this.endSegmentComboBox.Properties.Items.Clear();

			// If the line is stacked, then fill in values for Bars or DataPointSegments
			if (line.isStacked)
			{
				// Determine if the AdornmentLine is a comparison line
				// If it is, we need to use different comboBox options
				if (line is SegmentComparisonLine)
				{
					SegmentComparisonLine compLine = line as SegmentComparisonLine;

					this.dictionaryBarSegmentComboValues = new Dictionary<string, BarSegmentComboValues>();
					BarSegmentComboValues stackComboValues = new BarSegmentComboValues();
					// Nested ForEach iterators to navigate through Bars and DataPointSeegments
					for (int i = 0; i < bars.Count; i++)
					{
						// This cast assumes every entry of a stacked chart's display order is a
						// StackedBar, or null.
						StackedBar stackedBar = (StackedBar)bars[i];
						// Ensure AdornmentLines aren't being added as Bar Options
						if (stackedBar == null || stackedBar.IsPlaceholderBar == true)
						{
							continue;
						}
						foreach (DataPointSegment dps in stackedBar.VisibleDataPointSegments)
						{
							stackComboValues.segment = dps;
							stackComboValues.barColumnIndex = stackedBar.ColumnIndex;
							// The index counts only visible segments, matching the order the
							// segments are listed in the box.
							stackComboValues.segIndexInsideBar = stackedBar.VisibleDataPointSegments.IndexOf(dps);
							// Record the selected segment as the 'Value' for the ComboBoxItem
							this.dictionaryBarSegmentComboValues.Add(dps.Key, stackComboValues);
							// Record the Name for each of the Segments into the ComboBox
							this.startSegmentComboBox.Properties.Items.Add(stackComboValues);
							this.endSegmentComboBox.Properties.Items.Add(stackComboValues);
						}
					}
					// Fill in the Start and End position
					this.startSegmentComboBox.SelectedIndex = this.startSegmentComboBox.Properties.Items.IndexOf(this.dictionaryBarSegmentComboValues[compLine.StartBarSegment.Key]);
					this.endSegmentComboBox.SelectedIndex = this.endSegmentComboBox.Properties.Items.IndexOf(this.dictionaryBarSegmentComboValues[compLine.EndBarSegment.Key]);
				}
				else
				{
					// Fill in the Bar values in the comboBoxes
					foreach (StackedBar stackedBar in bars)
					{
						// Ensure AdornmentLines aren't being added as Bar Options
						if (stackedBar == null || stackedBar.IsPlaceholderBar == true)
						{
							continue;
						}
						this.startSegmentComboBox.Properties.Items.Add(stackedBar);

						
						this.endSegmentComboBox.Properties.Items.Add(stackedBar);							
					}
					// Fill in the Start and End position
					this.startSegmentComboBox.SelectedIndex = this.startSegmentComboBox.Properties.Items.IndexOf(line.StartBar);
					this.endSegmentComboBox.SelectedIndex = this.endSegmentComboBox.Properties.Items.IndexOf(line.EndBar);
				}
			}
			else
			{
				this.dictionaryClusterBarSegmentComboValues = new Dictionary<string, ClusterBarSegmentComboValues>();
				ClusterBarSegmentComboValues clusterComboValues = new ClusterBarSegmentComboValues();
				
				// Fill in the Segments in the comboBoxes down one column
				if (line is SegmentComparisonLine)
				{
					for (int i = 0; i < bars.Count; i++)
					{
						// In non-stacked mode every display-order entry is cast to ClusterBar.
						ClusterBar clusteredBar = (ClusterBar)bars[i];

						// Ensure AdornmentLines aren't being added as Bar Options
						if (clusteredBar == null || clusteredBar.IsPlaceholderBar == true)
						{
							continue;
						}
						foreach (DataPointSegment dps in clusteredBar.VisibleDataPointSegments)
						{
							clusterComboValues.segment = dps;
							clusterComboValues.barColumnIndex = clusteredBar.ColumnIndex;
							clusterComboValues.segIndexInsideBar = clusteredBar.VisibleDataPointSegments.IndexOf(dps);
							this.dictionaryClusterBarSegmentComboValues.Add(dps.Key, clusterComboValues);
							this.startSegmentComboBox.Properties.Items.Add(clusterComboValues);
							this.endSegmentComboBox.Properties.Items.Add(clusterComboValues);
						}
					}
				}
				else
				{
					for (int i = 0; i < bars.Count; i++)
					{
						ClusterBar clusteredBar = (ClusterBar)bars[i];

						// Ensure AdornmentLines aren't being added as Bar Options
						if (clusteredBar == null || clusteredBar.IsPlaceholderBar == true)
						{
							continue;
						}
						// Non-comparison lines list bar segments plus the other segments, not the
						// data point segments.
						foreach (ClusterBarSegment cbs in clusteredBar.VisibleBarSegmentsAndOtherSegments)
						{
							clusterComboValues.segment = cbs;
							clusterComboValues.barColumnIndex = clusteredBar.ColumnIndex;
							clusterComboValues.segIndexInsideBar = clusteredBar.VisibleBarSegmentsAndOtherSegments.IndexOf(cbs);
							dictionaryClusterBarSegmentComboValues.Add(cbs.Key, clusterComboValues);
							this.startSegmentComboBox.Properties.Items.Add(clusterComboValues);
							this.endSegmentComboBox.Properties.Items.Add(clusterComboValues);
						}
					}
				}

				// Fill in the Start and End position
				this.startSegmentComboBox.SelectedIndex = this.startSegmentComboBox.Properties.Items.IndexOf(this.dictionaryClusterBarSegmentComboValues[line.StartSegment.Key]);
				this.endSegmentComboBox.SelectedIndex = this.endSegmentComboBox.Properties.Items.IndexOf(this.dictionaryClusterBarSegmentComboValues[line.EndSegment.Key]);
			}
		}

		/// <summary>
		/// This callback executes when the EditValueChanging event fires within the
		/// StartSegment comboBox.
		/// </summary>
		/// <param name="sender"> Originator of the callback </param>
		/// <param name="e"> ChangingEventArgs contains the NewValue and OldValue to 
		/// be compared. </param>
		private void StartSegComboValueChangingCB(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// While InitLinePosition fills and selects items, validation is skipped so the initial
			// selections are not rejected.
			if (this.initializing == false)
			{
				// Cleared before validating, so a cancelled change leaves ChangingPosition empty.
				this.changingPosition = string.Empty;
				// If the type is stacked
				if (this.adornmentLine.isStacked)
				{
					// If it is a comparison line, make sure the values to be compared aren't in the same Bar
					if (this.adornmentLine is SegmentComparisonLine)
					{
						// If the new value's Bar corresponds to the endSegment's Bar, cancel the event
						if (((BarSegmentComboValues)e.NewValue).barColumnIndex == ((BarSegmentComboValues)this.endSegmentComboBox.SelectedItem).barColumnIndex ||
							e.NewValue == this.endSegmentComboBox.SelectedItem)
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("CompareValuesSame"));
							e.Cancel = true;
							return;
						}
					}
					// Otherwise, validate the bar selected is in a valid place
					else
					{
						// If the new value is the same as the current endBarValue, cancel the event
						if (e.NewValue == this.endSegmentComboBox.SelectedItem)
						{
							RuntimeUserMessage.DisplayInformationMessage(this,WizardResourceManager.String("StackToDifferentBar"));
							e.Cancel = true;
							return;
						}
						// If the new value is not valid, give an error message and cancel the event
						if (this.adornmentLine.ValidBar((Bar)e.NewValue) == false)
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("StackingNotOverlapping"));
							e.Cancel = true;
							return;
						}
					}
				}
				// If the new value's Bar corresponds to the endSegment's Bar, give an error message and cancel
				// the event
				else if (((ClusterBarSegmentComboValues)e.NewValue).barColumnIndex == ((ClusterBarSegmentComboValues)this.endSegmentComboBox.SelectedItem).barColumnIndex ||
						e.NewValue == this.endSegmentComboBox.SelectedItem)
				{
					RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("AdjacentSegmentsDifferentBar"));
					e.Cancel = true;
					return;
				}
				// The same text is recorded for every line type once the new start value is
				// accepted.
				this.changingPosition = "Adjacent Bar Comparison Line Start Position";
			}
		}
		
		/// <summary>
		/// This method is associated with the EditValueChanging event of the
		/// EndSegmentComboBox
		/// </summary>
		/// <param name="sender"> Originating box of the event call</param>
		/// <param name="e"> ChangingEventArgs contains the NewValue and OldValue to 
		/// be compared. </param>
		private void EndSegComboValueChangingCB(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			if (this.initializing == false)
			{
				// As with the start box, the field is cleared so that a rejection leaves it empty.
				this.changingPosition = string.Empty;
				//If the bars are stacked
				if (this.adornmentLine.isStacked)
				{
					// If the adornment line is a comparison line, the values chosen in start and end are
					// not allowed to be the same.
					if (this.adornmentLine is SegmentComparisonLine)
					{
						// Stacked comparison lines only reject the exact same segment at this end.
						// A segment in the same bar is not checked here.
						if (e.NewValue == this.startSegmentComboBox.SelectedItem)
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("BarValuesSame"));
							e.Cancel = true;
							return;
						}
					}
					else
					{
						// If the new value and the selected start Bar are different, then validate the selection
						if (e.NewValue != this.startSegmentComboBox.SelectedItem)
						{
							if (this.adornmentLine.ValidBar((Bar)e.NewValue) == false)
							{
								RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("ValidSelection"));
								e.Cancel = true;
								return;
							}
						}
						// Otherwise, the new value and the start value are the same and nothing will change so send an 
						// information message
						else
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("LineEndpointsIdentical"));
							e.Cancel = true;
							return;
						}
					}
				}
				// Otherwise..
				else
				{
					// If it is a comparison line, make sure the values to be compared aren't the same
					if (this.adornmentLine is SegmentComparisonLine)
					{
						// Non-stacked comparison lines only reject an identical item. The column
						// check below applies to other lines only.
						if (e.NewValue == this.startSegmentComboBox.SelectedItem)
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("ValuesIdentical"));
							e.Cancel = true;
							return;
						}
					}
					// If the new value's Bar corresponds to the starting position's Bar, then give the user
					// an infomation message
					else if (((ClusterBarSegmentComboValues)e.NewValue).barColumnIndex == ((ClusterBarSegmentComboValues)this.startSegmentComboBox.SelectedItem).barColumnIndex ||
						e.NewValue == this.startSegmentComboBox.SelectedItem)
					{
						RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("AdjacentBarIdentical"));
						e.Cancel = true;
						return;
					}
				}
				// This is recorded only when no check above cancelled the change.
				this.changingPosition = "Adjacent Bar Comparison Line End Position";
			}
		}
		#endregion

		#region Controls code
		/// <summary>
		/// Deallocates any unmanaged resources and calls the Dispose(System.Boolean)
		/// method of the base class.
		/// </summary>
		/// <param name="disposing"> Indicates whether the managed resources of the control should be released 
		/// when the Wizard disposes the control.</param>
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose. The base class is called in
			// every case.
			if( disposing ) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		
		}

		/// <summary>
		/// This method initializes the components for the LinePosition dialog.
		/// </summary>
		private void InitializeComponent()
		{
			// Instantiating the LinePositionDialog as obtained from VS.NET in the Resource Manager.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinePosition));
			this.startEndGroupBox = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.startSegmentLabel = new DevExpress.XtraEditors.LabelControl();
			this.endSegmentComboBox = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.startSegmentComboBox = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.endSegmentLabel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.startEndGroupBox)).BeginInit();
			this.startEndGroupBox.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.endSegmentComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startSegmentComboBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// startEndGroupBox
			// 
			resources.ApplyResources(this.startEndGroupBox, "startEndGroupBox");
			this.startEndGroupBox.Controls.Add(this.tableLayoutPanel1);
			this.startEndGroupBox.Name = "startEndGroupBox";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.startSegmentLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.endSegmentComboBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.startSegmentComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.endSegmentLabel, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// startSegmentLabel
			// 
			resources.ApplyResources(this.startSegmentLabel, "startSegmentLabel");
			this.startSegmentLabel.Name = "startSegmentLabel";
			// 
			// endSegmentComboBox
			// 
			resources.ApplyResources(this.endSegmentComboBox, "endSegmentComboBox");
			this.endSegmentComboBox.Name = "endSegmentComboBox";
			this.endSegmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("endSegmentComboBox.Properties.Buttons"))))});
			this.endSegmentComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
			this.endSegmentComboBox.Properties.PopupFormSize = new System.Drawing.Size(200, 0);
			this.endSegmentComboBox.Properties.ValidateOnEnterKey = true;
			this.endSegmentComboBox.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.EndSegComboValueChangingCB);
			// 
			// startSegmentComboBox
			// 
			resources.ApplyResources(this.startSegmentComboBox, "startSegmentComboBox");
			this.startSegmentComboBox.Name = "startSegmentComboBox";
			this.startSegmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("startSegmentComboBox.Properties.Buttons"))))});
			this.startSegmentComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
			this.startSegmentComboBox.Properties.PopupFormSize = new System.Drawing.Size(200, 0);
			this.startSegmentComboBox.Properties.ValidateOnEnterKey = true;
			this.startSegmentComboBox.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.StartSegComboValueChangingCB);
			// 
			// endSegmentLabel
			// 
			resources.ApplyResources(this.endSegmentLabel, "endSegmentLabel");
			this.endSegmentLabel.Name = "endSegmentLabel";
			// 
			// LinePosition
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.startEndGroupBox);
			this.MinimumSize = new System.Drawing.Size(150, 60);
			this.Name = "LinePosition";
			((System.ComponentModel.ISupportInitialize)(this.startEndGroupBox)).EndInit();
			this.startEndGroupBox.ResumeLayout(false);
			this.startEndGroupBox.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.endSegmentComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startSegmentComboBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
