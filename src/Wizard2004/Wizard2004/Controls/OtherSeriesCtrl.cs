/*
 * Lets the user choose which series of a stacked bar chart acts as the "other" series and which
 * bar segments are folded into it, redrawing a preview chart after every change.
 * InitializeOtherSeriesControl must be called first, because it stores the IOtherSeries model that
 * the handlers read and write, fills the series combo box and builds the tree. The tree shows bars
 * (or series, in category view) at the top and their segments beneath. Checking nodes or applying
 * a threshold value calls AddSegmentToOtherSeries or RemoveSegmentFromOtherSeries, then
 * RecalculatePreviewChart. After a rebuild or a change of other series, ManageTreeChanged copies
 * check states and enabled flags back from the model; AfterCheck is detached while code sets check
 * boxes so those changes never reach the model.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Wizard2004;

namespace Wizard2004.Controls
{
	public class OtherSeriesCtrl : UserControl
	{
	    /// <summary>
	    /// Text of the first combo entry, which carries a null value and so stands for having no
	    /// other series.
	    /// </summary>
	    private static string OTHER_SERIES_NONE_UNIVERSAL = string.Format("{0}", Resources.none0);

	    /// <summary>
	    /// Payload kept in each TreeNode.Tag; every node built by RefreshTreeView gets one, and the
	    /// handlers cast Tag to it without a null check.
	    /// </summary>
	    class NodeData
	    {
	        /// <summary>
	        /// Segment value compared against the threshold in OnClickShowBars; stays 0 for
	        /// top-level nodes.
	        /// </summary>
	        public double rowValue
	        {
	            get { return _rowValue; }
	            set { _rowValue = value; }
	        }
	        double _rowValue;
	        
	        /// <summary>
	        /// Has a value of false if for some reason the "other" series can't contain this guy.
	        /// </summary>
	        public bool Enabled { get; set; }

	        /// <summary>
	        /// Object key passed to AddSegmentToOtherSeries and RemoveSegmentFromOtherSeries, and
	        /// the value NodeFromProperty searches for.
	        /// </summary>
	        public string Key
	        {
	            get { return _Key; }
	            set { _Key = value; }
	        }
	        string _Key;
	       
            
	        /// <summary>
	        /// Column index for bar nodes, row index for series and segment nodes; read only by
	        /// MyComparer.
	        /// </summary>
	        public int Index
	        {
	            get { return _Index; }
	            set { _Index = value; }
	        }
	        int _Index;
	    }

		private bool m_showingBars = true; // else it's showing categories / rows

        readonly MyComparer m_SortTreeViewByRowValue;
        /// <summary>
        /// Orders tree nodes by their NodeData, by rowValue or by Index depending on
        /// sortByRowValue; if either argument is not a TreeNode carrying NodeData, the exception is
        /// swallowed and the pair counts as equal.
        /// </summary>
        class MyComparer : IComparer
        {
            public bool sortByRowValue = false;

            public int Compare(object x, object y)
            {
                NodeData second;
                int result;
                try
                {
                    NodeData first = (x as TreeNode).Tag as NodeData;
                    second = (y as TreeNode).Tag as NodeData;

                    if (this.sortByRowValue)
                    {
                        result = first.rowValue.CompareTo(second.rowValue);
                    }
                    else
                    {
                        result = first.Index.CompareTo(second.Index);
                    }
                }
                catch
                {
                    result = 0;
                }
                return result;
            }
        }
        #region Control layout
        static OtherSeriesCtrl()
		{
		}
		/// <summary>
		/// Chart model this control edits; set by InitializeOtherSeriesControl, so no handler that
		/// touches the chart may run before that call.
		/// </summary>
		private IOtherSeries m_IOtherSeries;

		/// <summary>
		/// Preview pane; each model change is followed by RecalculatePreviewChart and then
		/// RefreshChart here.
		/// </summary>
		DialogChartPreview m_dlgChartPreview;

        #endregion
		
		ComboBox cmbOtherSeries;
		Button buttonDeleteOtherSeries;
		System.Windows.Forms.Label lblOtherSeries;
		GroupBox groupBoxCommonValue;
		ComboBox comboBoxBarOrCategory;
		
		System.Windows.Forms.Label labelShowValue;
		TextBox textBoxShowValue;
		Button buttonShowBars;
		System.Windows.Forms.Label labelInstructions;

		TreeView treeView;
		
		System.ComponentModel.Container components = null;
		
        private CheckBox showMoreCheckBox;
	
		/// <summary>
		/// Disposes the designer container only on an explicit Dispose, then lets the base class
		/// release the child controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the child controls from the resource file and wires their events; the tree sorts
		/// its nodes alphabetically by text, and buttonDeleteOtherSeries's Click runs
		/// OnClickCreateNewOtherSeries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OtherSeriesCtrl));

			this.m_dlgChartPreview = new DialogChartPreview();
			this.cmbOtherSeries = new ComboBox();
			this.buttonDeleteOtherSeries = new Button();
			this.lblOtherSeries = new System.Windows.Forms.Label();
			this.groupBoxCommonValue = new GroupBox();
			this.treeView = new TreeView();
			this.comboBoxBarOrCategory = new ComboBox();
			this.labelShowValue = new System.Windows.Forms.Label();
			this.textBoxShowValue = new TextBox();
			this.buttonShowBars = new Button();
			this.labelInstructions = new System.Windows.Forms.Label();
			this.showMoreCheckBox = new CheckBox();
			this.groupBoxCommonValue.SuspendLayout();
		    this.SuspendLayout();
			
			// m_dlgChartPreview
			resources.ApplyResources(this.m_dlgChartPreview, "m_dlgChartPreview");
			this.m_dlgChartPreview.FlatStyle = FlatStyle.System;
			this.m_dlgChartPreview.Name = "m_dlgChartPreview";
			this.m_dlgChartPreview.TabStop = false;
			
			// cmbOtherSeries
			resources.ApplyResources(this.cmbOtherSeries, "cmbOtherSeries");
			this.cmbOtherSeries.AllowDrop = true;
			this.cmbOtherSeries.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOtherSeries.Items.AddRange(new object[] {
			resources.GetString("cmbOtherSeries.Items"),
			resources.GetString("cmbOtherSeries.Items1")});
			this.cmbOtherSeries.Name = "cmbOtherSeries";
			this.cmbOtherSeries.SelectionChangeCommitted += new EventHandler(this.OnSelectedOtherSeries);
			
			// buttonDeleteOtherSeries
			resources.ApplyResources(this.buttonDeleteOtherSeries, "buttonDeleteOtherSeries");
			this.buttonDeleteOtherSeries.Name = "buttonDeleteOtherSeries";
			this.buttonDeleteOtherSeries.Click += new EventHandler(this.OnClickCreateNewOtherSeries);
			
			// lblOtherSeries
			resources.ApplyResources(this.lblOtherSeries, "lblOtherSeries");
			this.lblOtherSeries.Name = "lblOtherSeries";
			
			// groupBoxCommonValue
			resources.ApplyResources(this.groupBoxCommonValue, "groupBoxCommonValue");
			this.groupBoxCommonValue.Controls.Add(this.treeView);
			this.groupBoxCommonValue.Controls.Add(this.comboBoxBarOrCategory);
			this.groupBoxCommonValue.Controls.Add(this.labelShowValue);
			this.groupBoxCommonValue.Controls.Add(this.textBoxShowValue);
			this.groupBoxCommonValue.Controls.Add(this.buttonShowBars);
            this.groupBoxCommonValue.Controls.Add(this.labelInstructions);
			this.groupBoxCommonValue.FlatStyle = FlatStyle.System;
			this.groupBoxCommonValue.Name = "groupBoxCommonValue";
			this.groupBoxCommonValue.TabStop = false;
			
			// treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.CheckBoxes = true;
            this.treeView.FullRowSelect = true;
            this.treeView.Name = "treeView";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes")))});
            this.treeView.Sorted = true;
            this.treeView.BeforeCheck += new TreeViewCancelEventHandler(this.TreeView_BeforeCheck);
			
			// comboBoxBarOrCategory
			resources.ApplyResources(this.comboBoxBarOrCategory, "comboBoxBarOrCategory");
			this.comboBoxBarOrCategory.AllowDrop = true;
			this.comboBoxBarOrCategory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxBarOrCategory.Items.AddRange(new object[] {
			resources.GetString("comboBoxBarOrCategory.Items"),
			resources.GetString("comboBoxBarOrCategory.Items1")});
			this.comboBoxBarOrCategory.Name = "comboBoxBarOrCategory";
            this.comboBoxBarOrCategory.SelectionChangeCommitted += new EventHandler(this.OnBarOrCategoryChanged);
			
			// labelShowValue
			resources.ApplyResources(this.labelShowValue, "labelShowValue");
			this.labelShowValue.Name = "labelShowValue";
			
			// textBoxShowValue
			resources.ApplyResources(this.textBoxShowValue, "textBoxShowValue");
            this.textBoxShowValue.Name = "txtShowValue";
            this.textBoxShowValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp_txtShowValue);
			
			// buttonShowBars
			resources.ApplyResources(this.buttonShowBars, "buttonShowBars");
			this.buttonShowBars.Name = "buttonShowBars";
			this.buttonShowBars.Click += new EventHandler(this.OnClickShowBars);
			
			// labelInstructions
			resources.ApplyResources(this.labelInstructions, "labelInstructions");
			this.labelInstructions.FlatStyle = FlatStyle.System;
			this.labelInstructions.Name = "labelInstructions";
			
			// showMoreCheckBox
			resources.ApplyResources(this.showMoreCheckBox, "showMoreCheckBox");
			this.showMoreCheckBox.Name = "showMoreCheckBox";
            this.showMoreCheckBox.CheckedChanged += new System.EventHandler(this.OnShowMoreOtherSeries);
			
			// OtherSeriesCtrl
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.showMoreCheckBox);
			this.Controls.Add(this.m_dlgChartPreview);
			this.Controls.Add(this.cmbOtherSeries);
			this.Controls.Add(this.buttonDeleteOtherSeries);
			this.Controls.Add(this.lblOtherSeries);
			this.Controls.Add(this.groupBoxCommonValue);
			this.Name = "OtherSeriesCtrl";
			this.groupBoxCommonValue.ResumeLayout(false);
			this.groupBoxCommonValue.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Overwrites texts applied from the resource file with strings from WizardResourceManager,
		/// so it must run after the controls exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResolveSpecialResourceStrings()
		{
			this.groupBoxCommonValue.Text = WizardResourceManager.String("8107");
            this.labelShowValue.Text = WizardResourceManager.String("8106");
			this.lblOtherSeries.Text = WizardResourceManager.String("8110");
			this.labelInstructions.Text = WizardResourceManager.String("8111");
			this.buttonShowBars.Text = WizardResourceManager.String("8108");
			this.buttonDeleteOtherSeries.Text = WizardResourceManager.String("8109");
        }
		/// <summary>
		/// Binds the control to a model; the order matters because SetupCombo and RefreshTreeView
		/// both read m_IOtherSeries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitializeOtherSeriesControl(IOtherSeries chartOtherSeries)
		{
			this.ResolveSpecialResourceStrings();
			this.m_IOtherSeries = chartOtherSeries;
			this.m_dlgChartPreview.InitChartPreview(this.m_IOtherSeries as IChartPolicy);

			// Index 0 is the bar view, matching the initial m_showingBars value; the commit
			// handler is detached while it is set from code.
			this.comboBoxBarOrCategory.SelectionChangeCommitted -= new EventHandler(this.OnBarOrCategoryChanged);
			this.comboBoxBarOrCategory.SelectedIndex = 0; // bar
            this.comboBoxBarOrCategory.SelectionChangeCommitted += new EventHandler(this.OnBarOrCategoryChanged);

			this.SetupCombo();
			this.RefreshTreeView();
			// Setting Checked may raise CheckedChanged, but since it equals
			// DisplayOtherSeriesFirst, OnShowMoreOtherSeries sees no change and skips
			// recalculating.
			this.showMoreCheckBox.Checked = chartOtherSeries.DisplayOtherSeriesFirst;
		}
		/// <summary>
		/// Rebuilds the series list: a "none" entry with a null value first, then one entry per
		/// series from GetOtherSeriesList, selecting the entry whose series is an OtherSeries (the
		/// last one if several).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetupCombo()
		{
            // Detached so the selection made here is not handled as a user choice; finally
            // reattaches it even after an error.
            this.cmbOtherSeries.SelectionChangeCommitted -= new EventHandler(this.OnSelectedOtherSeries);
			try
			{
				this.cmbOtherSeries.BeginUpdate();
				this.cmbOtherSeries.Items.Clear();
				
				this.cmbOtherSeries.DisplayMember = "Description"; 
				// Add "none"
				this.cmbOtherSeries.Items.Add(new WizardComboBoxItem(null, OTHER_SERIES_NONE_UNIVERSAL));

			    ArrayList otherSeriesList = this.m_IOtherSeries.GetOtherSeriesList();
				foreach (ISeries series in otherSeriesList)
				{
					int index = this.cmbOtherSeries.Items.Add(new WizardComboBoxItem(series, series.Description));
					if (series is OtherSeries)
					{
                        this.cmbOtherSeries.SelectedIndex = index;
					}
				}
				this.cmbOtherSeries.EndUpdate();

			    // Clearing the items removed the selection; with no OtherSeries in the list, fall
			    // back to "none" at index 0.
			    if(this.cmbOtherSeries.SelectedIndex == -1)
			    {
			        this.cmbOtherSeries.SelectedIndex = 0;
			    }
			}
			catch(Exception er)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, er);
			}
			finally
			{
                this.cmbOtherSeries.SelectionChangeCommitted += new EventHandler(this.OnSelectedOtherSeries);
			}
		}
		/// <summary>
		/// Centres panelChart in the group box, sized from a box 10 pixels inside each edge and the
		/// aspect ratio of m_IOtherSeries (not of the chartPolicy argument), then fills it with a
		/// thumbnail chart. Example: a 300x200 group box gives a 280x180 limit; if
		/// CalculateChartSize returns 240x180, the panel sits at Left 30, Top 10.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetupPreviewChart(IChartPolicy chartPolicy, Panel panelChart, 
			ChartControl chartControl, GroupBox groupBoxControl)
		{
			int borderWidth = 10;
			groupBoxControl.FlatStyle = FlatStyle.System;

			int maxWidthOfChartControl = groupBoxControl.Width - (2 * borderWidth);
			int maxHeightOfChartControl = groupBoxControl.Height - (2 * borderWidth);
			
			panelChart.Size = 
                Presentation.CalculateChartSize(new Size(maxWidthOfChartControl, maxHeightOfChartControl),
                        ((IChartPolicy)this.m_IOtherSeries).AspectRatio);

			panelChart.Top      = (groupBoxControl.Height - panelChart.Height)/2;
			panelChart.Left     = (groupBoxControl.Width - panelChart.Width)/2;

			chartControl.Dock = DockStyle.Fill;
			chartControl.ChartPolicy = chartPolicy;
			chartControl.BackColor= Session.Presentation.WizardBackgroundColor.Color;
			chartControl.Thumbnail = true;
			chartControl.Invalidate();
		}
		/// <summary>
		/// Asks for a name in a modal dialog; on OK with a non-empty name it creates the series,
		/// rebuilds the combo and tree so it appears, and redraws the preview.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnClickCreateNewOtherSeries(Object o, EventArgs argsE) 
		{
            AddNewOtherSeriesDlg    addNewSeries = new AddNewOtherSeriesDlg();			
			addNewSeries.ShowInTaskbar = false;
			addNewSeries.ShowDialog();
			if (addNewSeries.DialogResult == DialogResult.OK && addNewSeries.OtherSeriesName != "")
			{
				this.m_IOtherSeries.CreateNewOtherSeries(addNewSeries.OtherSeriesName);
				this.SetupCombo();
				this.RefreshTreeView();
				this.m_IOtherSeries.RecalculatePreviewChart();
				this.m_dlgChartPreview.RefreshChart();
			}
		}
		/// <summary>
		/// Rebuilds the tree from the model: top-level nodes for bars (bar view) or series
		/// (category view), one child per bar segment under its bar or series, then
		/// ManageTreeChanged sets checks and enabled flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshTreeView()
		{
			// Detached while nodes are added and checked from code, so none of it reaches the
			// model; finally reattaches it.
			this.treeView.AfterCheck -= new TreeViewEventHandler(this.TreeView_AfterCheck);
			try
			{
				// Threshold and tree controls are usable only once an other series exists.
				this.groupBoxCommonValue.Enabled = this.m_IOtherSeries.Other != null;

				this.treeView.Nodes.Clear();
				this.treeView.BeginUpdate();

				NodeData data;
				if (m_showingBars) // bars
				{
                    foreach (IBar bar in this.m_IOtherSeries.GetOtherSeriesBarList())
					{
                        data = new NodeData
                            {
                                Key = bar.ObjectKey,
                                Index = bar.ColumnIndex,
                                Enabled = true
                            };
					    TreeNode node = new TreeNode(bar.Description);
					    node.Tag = data;
					    this.treeView.Nodes.Add(node);
					}
				}
				else
				{
					foreach (ISeries barSegment in (ArrayList)this.m_IOtherSeries.GetOtherSeriesList())
					{
					    // Enabled keeps its default false, so TreeView_BeforeCheck blocks user
					    // clicks on series nodes until ManageTreeChanged enables them.
					    data = new NodeData
					        {
					            Key = barSegment.ObjectKey,
					            Index = barSegment.RowIndex
					        };
					    TreeNode node = new TreeNode(barSegment.Description);
					    node.Tag = data;
                        this.treeView.Nodes.Add(node);
					}
				}

			    // Segment nodes also start disabled; ManageTreeChanged decides which ones the user
			    // may toggle.
			    ArrayList al = this.m_IOtherSeries.GetBarSegments();

				TreeNode parent = null;
				foreach (IBarSegment barSegment in al)
				{
				    // Node text is the value followed by the series name (bar view) or bar name
				    // (category view), e.g. value 12.5 of series North gives "12.5: North"; the
				    // value is formatted in the current culture.
				    StringBuilder barSegmentExtendedStringBuilder = new StringBuilder(barSegment.Value.ToString());
				    data = new NodeData
				    {
				        Key = barSegment.Key,
				        Index = barSegment.RowIndex,
				        rowValue = barSegment.Value
				    };
				    if(m_showingBars)
				    {
				        // The parent is found by matching the index, as a string, against node
				        // keys; a segment whose index matches no key is skipped.
				        parent = this.CategoryNode(barSegment.ColumnIndex.ToString());
				        barSegmentExtendedStringBuilder.Append(": ").Append(barSegment.Series.Description);
				    }
				    else
				    {
				        parent = this.CategoryNode(barSegment.RowIndex.ToString());
				        barSegmentExtendedStringBuilder.Append(": ").Append(barSegment.Bar.Description);
				    }

				    if (parent == null)
				    {
				        continue;
				    }

				    TreeNode node = new TreeNode(barSegmentExtendedStringBuilder.ToString());
				    node.Tag = data;

				    parent.Nodes.Add(node);
				}
				treeView.ExpandAll();

			    this.treeView.EndUpdate();

				this.ManageTreeChanged();
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, ex);
			}
			finally
			{
				this.treeView.AfterCheck += new TreeViewEventHandler(this.TreeView_AfterCheck);
			}
		}
		/// <summary>
		/// Writes the check box state into DisplayOtherSeriesFirst and recalculates the preview
		/// only when that flag actually changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnShowMoreOtherSeries(Object o, EventArgs argsE)
		{
            bool fChanged = this.m_IOtherSeries.DisplayOtherSeriesFirst != this.showMoreCheckBox.Checked;
            this.m_IOtherSeries.DisplayOtherSeriesFirst = this.showMoreCheckBox.Checked;
            if (fChanged)
            {
                this.m_IOtherSeries.RecalculatePreviewChart();
                this.m_dlgChartPreview.RefreshChart();
            }
        }

		/// <summary>
		/// Applies the typed threshold to every enabled segment: those below it are checked and
		/// added, those at or above it that are checked are unchecked and removed, the rest are
		/// left alone. Example with 5: value 3 is added, value 5 is removed if checked, an
		/// unchecked 7 stays as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnClickShowBars(Object o, EventArgs argsE)
		{
			try
			{
                this.treeView.AfterCheck -= new TreeViewEventHandler(this.TreeView_AfterCheck);

				double           w;

				bool                hasRowChanged = false;
				bool                hasBarChanged = false;

                // Parsed with the invariant culture, so the decimal separator is a dot ("2.5")
                // whatever the locale; text that does not parse shows a warning.
                if(Double.TryParse(this.textBoxShowValue.Text.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out w))
                {
					foreach (TreeNode node in this.treeView.Nodes)
					{
						foreach (TreeNode barSegmentNode in node.Nodes)
						{
						    NodeData d = (NodeData)barSegmentNode.Tag;
						    if (!d.Enabled)
						        continue;
						    // A segment already checked is added again and still counts as a
						    // change, so the preview is recalculated.
						    if (d.rowValue < w)
							{
								barSegmentNode.Checked = true;
								this.m_IOtherSeries.AddSegmentToOtherSeries(this.m_IOtherSeries.Other, d.Key);
								hasRowChanged = true;
							    continue;
							} 
							else
							{
								if (!barSegmentNode.Checked)
									continue;
							}
							barSegmentNode.Checked = false;
							this.m_IOtherSeries.RemoveSegmentFromOtherSeries(this.m_IOtherSeries.Other,
                                d.Key);
							hasBarChanged = true;
						}
					}
				    // Nothing changed: return without recalculating; the finally block still
				    // reattaches AfterCheck.
				    if (hasRowChanged == false && !hasBarChanged)
					    return;
				    this.m_IOtherSeries.RecalculatePreviewChart();
				    this.m_dlgChartPreview.RefreshChart();
				}
				else
				{
                    RuntimeUserMessage.DisplayWarningMessage(this.Parent, RuntimeUserMessage.InvalidNumber);
				}
			}
			catch (Exception er)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, er.Message);
			}
			finally
			{
				this.treeView.AfterCheck += new TreeViewEventHandler(this.TreeView_AfterCheck);
			}
		}
		/// <summary>
		/// Enter in the threshold box does the same as clicking buttonShowBars.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnKeyUp_txtShowValue(Object o, KeyEventArgs argsE)
		{
			if (argsE.KeyCode == Keys.Return)
			{
				this.OnClickShowBars(o, new EventArgs());
			}
		}
		/// <summary>
		/// Picks bar or category view by comparing the selected item's text with Resources.Bars0,
		/// then rebuilds the tree under a wait cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBarOrCategoryChanged(Object o, EventArgs argsE)
		{
            this.Cursor = Cursors.WaitCursor;
			m_showingBars = this.comboBoxBarOrCategory.SelectedItem.ToString() == Resources.Bars0;
            this.RefreshTreeView();
		    this.Cursor = Cursors.Default;
        }
		/// <summary>
		/// Counts ancestors: 0 for a top-level bar or series node, 1 for a segment node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetDepth(TreeNode node)
		{
			int depth = 0;
			while((node = node.Parent) != null)
			{
				depth++; 
			}
			return depth;
		}

		/// <summary>
		/// Sends a user's check change to the model. A top-level node pushes its state to each
		/// enabled child and adds or removes each; a segment node is added or removed alone, then
		/// its parent is checked only if all siblings, disabled ones included, are checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				this.treeView.AfterCheck -= new TreeViewEventHandler(this.TreeView_AfterCheck);

				// Checks set from code arrive with Action Unknown and are ignored, so only mouse
				// or keyboard toggles change the model.
				if (e.Action == TreeViewAction.Unknown)
					return;

				bool fChecked = false;
				
				if(GetDepth(e.Node) == 0)
				{
					foreach(TreeNode barSegmentNode in e.Node.Nodes)
					{
					    NodeData treeData = (NodeData)barSegmentNode.Tag;
					    if(!treeData.Enabled)
					        continue;

					    barSegmentNode.Checked = e.Node.Checked;

					    if (barSegmentNode.Checked)
					    {
					        this.m_IOtherSeries.AddSegmentToOtherSeries(this.m_IOtherSeries.Other, treeData.Key);
					    }
					    else
					    {
					        this.m_IOtherSeries.RemoveSegmentFromOtherSeries(this.m_IOtherSeries.Other, treeData.Key);
					    }
					    fChecked = true;
					}
				}
				if(GetDepth(e.Node) == 1)
				{
					NodeData d = (NodeData)e.Node.Tag;
				    if (e.Node.Checked)
					{
					    this.m_IOtherSeries.AddSegmentToOtherSeries(
                            this.m_IOtherSeries.Other,
							d.Key);
					}
					else
					{
					    this.m_IOtherSeries.RemoveSegmentFromOtherSeries(
                            this.m_IOtherSeries.Other,
							d.Key);
					}


					bool shouldCheckMe = true;
					foreach(TreeNode barNode in e.Node.Parent.Nodes)
					{
						if(barNode.Checked == false)
						{
                            shouldCheckMe = false;
							break;
						}
					}
					e.Node.Parent.Checked = shouldCheckMe;
					fChecked = true;
				}

				// Recalculate only when a segment was added or removed; a top-level node with no
				// enabled children changes nothing.
				if(fChecked)
				{
					this.m_IOtherSeries.RecalculatePreviewChart();
					this.m_dlgChartPreview.RefreshChart();
				}
			}
			catch (Exception er)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, er);
			}
			finally
			{
				this.treeView.AfterCheck += new TreeViewEventHandler(this.TreeView_AfterCheck);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			NodeData node = (NodeData)e.Node.Tag;
			if(node.Enabled == false)
			{
				// User toggles (mouse or keyboard) are cancelled on disabled nodes; checks made in
				// code still pass.
				if (e.Action != TreeViewAction.Unknown)
				{ // The check box cannot be checked / unchecked
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Depth-first search returning the first node whose NodeData.Key equals propertyString,
		/// trying each node before its children and those before the next sibling; null when
		/// nothing matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TreeNode NodeFromProperty(TreeNodeCollection treeNodeCollection, String propertyString)
		{
			TreeNode treeNode = null;
			foreach (TreeNode currentTreeNode in treeNodeCollection)
			{
				var data = (NodeData)currentTreeNode.Tag;
				if (data.Key == propertyString)
				{
					return currentTreeNode;
				}
				TreeNode node2 = this.NodeFromProperty(currentTreeNode.Nodes, propertyString);
				if (node2 != null)
				{
					treeNode = node2;
                    break;
				}
			}
			return treeNode;
		}

		/// <summary>
		/// Copies model state onto the existing nodes without rebuilding them: a segment node is
		/// checked when its segment is in the other series or belongs to it, and greyed when its
		/// series is the other series itself. Each top-level node is then checked exactly when all
		/// its children are, so one with no children ends up checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ManageTreeChanged()
		{
			try
			{
				groupBoxCommonValue.Enabled = m_IOtherSeries.Other != null;
                treeView.AfterCheck -= new TreeViewEventHandler(this.TreeView_AfterCheck);
				treeView.BeginUpdate();
				
			    foreach (IBarSegment barSegment in m_IOtherSeries.GetBarSegments())
			    {

			        TreeNode node = CategoryNode(barSegment.Key);
			        if (node == null)
			        {
			            continue;
			        }
                    NodeData d = (NodeData)node.Tag;
                    
                    // Segments belonging to the other series itself cannot be moved in or out, so
                    // their check boxes are locked.
                    d.Enabled = barSegment.Series != m_IOtherSeries.Other;
                    node.Checked = barSegment.IsInOther || barSegment.SeriesIsTheOtherSeries;

                    // In category view the parent series node gets the same flag, and d now points
                    // at the parent's data, which holds the same value used for the colour.
                    if (!m_showingBars)
                    {
                        d = (NodeData)node.Parent.Tag;
                        d.Enabled = barSegment.Series != m_IOtherSeries.Other;
                    }

			        node.ForeColor = d.Enabled ? Color.Black : Color.Gray;
			    }

				// Ends true for a node only if every child is checked.
				bool hasUncheck = false;

				foreach(TreeNode node in treeView.Nodes)
				{
				    if (GetDepth(node) != 0)
				        continue;

				    hasUncheck = true;
				    foreach(TreeNode barSegmentNode in node.Nodes)
				    {
				        if(barSegmentNode.Checked)
				            continue;

				        hasUncheck = false;
				        break;
				    }
				    node.Checked = hasUncheck;
				}
				treeView.EndUpdate();
			}
			catch (Exception er)
			{
				RuntimeUserMessage.DisplayErrorMessage( this.Parent, er );
			}
			finally
			{
                treeView.AfterCheck += new TreeViewEventHandler(this.TreeView_AfterCheck);
			}
		}

		/// <summary>
		/// Makes the chosen series the other series by its RowIndex, or removes the current one
		/// when "none" is chosen, then redraws the preview and refreshes checks and enabled flags
		/// without rebuilding the tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSelectedOtherSeries(Object o, EventArgs argsE)
		{
			if (cmbOtherSeries.SelectedItem != null)
			{
                var id = (WizardComboBoxItem)cmbOtherSeries.SelectedItem;
			    if (id.Value != null)
			    {
			        // Entries other than "none" hold the ISeries objects added by SetupCombo; this
			        // cast expects a StackedBarSeries.
			        this.m_IOtherSeries.AddOtherSeries(((Series)((StackedBarSeries)id.Value)).RowIndex);
			    }
			    else
			    {
			        this.m_IOtherSeries.RemoveOtherSeries(m_IOtherSeries.Other);
			    }
				m_IOtherSeries.RecalculatePreviewChart();
	            this.m_dlgChartPreview.RefreshChart();
				
				this.ManageTreeChanged();
			}
		}

		/// <summary>
		/// Searches the whole tree, segment nodes included, not only the top level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TreeNode CategoryNode(string propertyString)
		{
			return this.NodeFromProperty(this.treeView.Nodes, propertyString);
		}
	}
}
