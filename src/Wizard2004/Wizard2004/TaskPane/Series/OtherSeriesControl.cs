/*
 * Task-pane control that lets the user pick which series acts as the chart's "other" series and
 * which bar segments are folded into it, either by checking them in a two-level tree or by a value
 * threshold. SetControls fills the series combo and the tree from the IOtherSeries view of fb.
 * PopulateTreeView builds one parent node per bar or per series and hangs segment nodes under
 * them, then RefreshTreeNodes derives check and greyed states from the chart. User edits in the
 * combo, tree, threshold box and checkbox are written back through IOtherSeries and reported with
 * OnValueChanged. The initializing and refreshUI flags gate the handlers so that checks and
 * selections set by code are not treated as user edits.
 */
namespace Wizard2004.TaskPane.Series
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Text;
	using System.Windows.Forms;
	using System.Data;
	using System.ComponentModel;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;

	using Wizard2004;


	/// <summary>
	/// Summary description for OtherSeriesControl.
	/// </summary>
	public class OtherSeriesControl : BaseValueChangedControl
	{

		#region Declarations
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupBoxOtherSeries;
		private DevExpress.XtraEditors.PanelControlEx panelTop;
		private DevExpress.XtraEditors.LabelControl labelOtherSeriesHeader;
		private DevExpress.XtraEditors.CheckEdit checkBoxDisplayOtherSeriesFirst;
		private DevExpress.XtraEditors.GroupControl uxUpdate;
		private System.Windows.Forms.TreeView ultraTreeOtherSeries;
		private DevExpress.XtraEditors.LabelControl labelView;
		private DevExpress.XtraEditors.SimpleButton buttonUpdate;
		private DevExpress.XtraEditors.LabelControl labelSegmentValues2;
		private DevExpress.XtraEditors.TextEdit textEditLessThan;
		private DevExpress.XtraEditors.ComboBoxEditEx comboSeriesList;
		private DevExpress.XtraEditors.RadioGroup comboView;
		private DevExpress.XtraEditors.PanelControlEx panel2;
		private DevExpress.XtraEditors.GroupControl groupBoxIncludeInOther;
		private DevExpress.XtraEditors.LabelControl labelSegmentValues;

		/// <summary>
		/// Wrapper for fb.
		/// </summary>
		IOtherSeries chartOtherSeries
		{
			// Null when fb does not implement IOtherSeries; SetControls stops in that case, and
			// the other members dereference it without a check.
			get { return this.fb as IOtherSeries; }
		}


		/// <summary>
		/// Set while code changes check states or repopulates the combo, so AfterCheck, BeforeCheck
		/// and the combo's EditValueChanged handler ignore those changes.
		/// </summary>
		bool refreshUI = false;
		/// <summary>
		/// True groups the tree by bar, with children labelled by series; false groups it by
		/// series, with children labelled by bar.
		/// </summary>
		bool viewByBars = true;
		/// <summary>
		/// Display text of the first combo item, whose null value stands for having no other
		/// series.
		/// </summary>
		private static string NONE = string.Format("({0})", Resources.none0);


		// used when sorting tree nodes
		class NodePropertiesComparer : IComparer
		{
			/// <summary>
			/// When false, nodes sort by Index (column index for bar parents, row index for series
			/// parents and segments); when true, by the segment value in DataKey.
			/// </summary>
			public bool SortByValue = false;

			public int Compare(object x, object y)
			{
				try
				{
					NodeProperties nx = (x as TreeNode).Tag as NodeProperties;
					NodeProperties ny = (y as TreeNode).Tag as NodeProperties;

					if (SortByValue)
					{
						return nx.DataKey.CompareTo(ny.DataKey);
					}
					else
						return nx.Index.CompareTo(ny.Index);
				}
				catch
				{
					// Any failure, such as a node without a NodeProperties tag, makes the two
					// nodes compare equal instead of throwing out of the sort.
					return 0;
				}
			}
		} // class NodePropertiesComparer
		NodePropertiesComparer nodePropertiesComparer = new NodePropertiesComparer();


		// class for node properties
		private class NodeProperties
		{
			#region Fields
			/// <summary>
			/// Segment value that the threshold update compares against; stays 0 for parent nodes.
			/// </summary>
			private double dataKey=0;

			/// <summary>
			/// False for segments that already belong to the other series; such nodes are greyed
			/// and user checks on them are cancelled.
			/// </summary>
			private bool enabled=true;
			/// <summary>
			/// Bar or series ObjectKey for parent nodes and segment Key for child nodes;
			/// GetNodeByKey matches on this value.
			/// </summary>
			private string key="";
			private int index=0;
			#endregion

			#region Properties

			public double DataKey
			{
				get { return dataKey; }
				set { dataKey = value; }
			}

			public bool Enabled
			{
				get { return enabled; }
				set { enabled = value; }
			}

			public string Key
			{
				get { return key; }
				set { key = value; }
			}

			public int Index
			{
				get { return index; }
				set { index = value; }
			}
			#endregion

			public NodeProperties(string NodeKey, int Index)
			{
				key = NodeKey;
				index = Index;
			}
		}
		#endregion

		#region Constructor
		public OtherSeriesControl()
		{
			InitializeComponent();

			// Siblings are ordered by the comparer rather than by their text.
			ultraTreeOtherSeries.TreeViewNodeSorter = nodePropertiesComparer;
			// AfterCheck pushes user check changes into the chart; BeforeCheck blocks them on
			// disabled nodes.
			ultraTreeOtherSeries.AfterCheck += new TreeViewEventHandler(ultraTreeOtherSeries_AfterCheck);
			ultraTreeOtherSeries.BeforeCheck += new TreeViewCancelEventHandler(ultraTreeOtherSeries_BeforeCheck);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Initialise the controls to the required values.
		/// </summary>
		/// <returns>True if the controls were populated, False if not.</returns>
		protected override bool SetControls()
		{
			// Returning false reports that nothing was populated when fb offers no other-series
			// support.
			if ( this.chartOtherSeries == null )
				return false;

            LoadStringResources();

			// If initializing is still set, the view handler ignores this and viewByBars keeps its
			// current value.
			comboView.SelectedIndex = 0;
			// The combo is filled before the tree; both read the current other series from
			// chartOtherSeries.
			this.PopulateOtherSeriesCombo();
			this.PopulateTreeView();

			checkBoxDisplayOtherSeriesFirst.Checked = this.chartOtherSeries.DisplayOtherSeriesFirst;

			// The checkbox handler returns while initializing is set, so clearing it only here
			// keeps the assignment above from counting as a user edit.
			this.initializing = false;
			return true;
		}

		#region TreeView

		/// <summary>
		/// Populates Tree View
		/// </summary>
		private void PopulateTreeView()
		{
			try
			{
				// The threshold group is usable only when an other series exists.
				this.uxUpdate.Enabled = (chartOtherSeries.Other != null);
				// The tree is rebuilt from scratch, so check states are not carried over;
				// RefreshTreeNodes restores them from the chart afterwards.
				ultraTreeOtherSeries.Nodes.Clear();

				ultraTreeOtherSeries.BeginUpdate();

				// Loop Bar list
				if (this.viewByBars)
				{
					foreach (Wizard2004.IBar bar in chartOtherSeries.GetOtherSeriesBarList())
					{
						// The parent's Index is the bar's column index, which the comparer sorts
						// by.
						NodeProperties nbar = new NodeProperties(bar.ObjectKey, bar.ColumnIndex);
						TreeNode tBar = new TreeNode(bar.GetDescription(this.fb.TransposeData));
						tBar.Tag = nbar;
						ultraTreeOtherSeries.Nodes.Add(tBar);
					}
				}
				else
				{
                    // Series view: one parent per series, keyed by ObjectKey and ordered by row
                    // index.
                    foreach (Wizard2004.ISeries series in chartOtherSeries.GetOtherSeriesList())
					{
						NodeProperties nseries = new NodeProperties(series.ObjectKey, series.RowIndex);
						TreeNode tSeries = new TreeNode(series.GetDescription(this.fb.TransposeData));
						tSeries.Tag = nseries;
						ultraTreeOtherSeries.Nodes.Add(tSeries);
					}
				}

				// Loop Bar Segment List (in Other series only)
				ArrayList segments = chartOtherSeries.GetBarSegments();
				TreeNode node = null;
				foreach (ISegment segment in segments)
				{
					// Child text is the segment value followed by the description of the other
					// dimension, e.g. a value of 12.5 under a bar reads "12.5 - " plus the series
					// description.
					StringBuilder builder = new StringBuilder(segment.Value.ToString());
					// Find node by row index
					if (this.viewByBars)
					{
						// The column index is compared as text with node keys, so a segment is
						// attached only if some node's key equals that text; otherwise node stays
						// null and the segment gets no child node.
						node = GetNodeByKey(segment.ColumnIndex.ToString());
						builder.Append(" - ").Append(segment.Series.GetDescription(this.fb.TransposeData));
					}
					else
					{
						node = GetNodeByKey(segment.RowIndex.ToString());
						builder.Append(" - ").Append(segment.Bar.GetDescription(this.fb.TransposeData));
					}

					if (node != null)
					{
						// Add to node collection
						TreeNode child = new TreeNode(builder.ToString());

						// Children carry the segment's Key, which RefreshTreeNodes and the add and
						// remove calls use, and its row index for ordering in both views.
						NodeProperties n = new NodeProperties(segment.Key, segment.RowIndex);
						n.DataKey = segment.Value;
						child.Tag = n;

						node.Nodes.Add(child);
					}
				}
				ultraTreeOtherSeries.ExpandAll();
				if (ultraTreeOtherSeries.Nodes.Count > 0)
					ultraTreeOtherSeries.TopNode = ultraTreeOtherSeries.Nodes[0];

				ultraTreeOtherSeries.EndUpdate();

				// Check and enabled states are applied only after every node exists, because they
				// are found by key.
				RefreshTreeNodes();
			}
			catch (Exception ex)
			{
				// Any failure while building is shown to the user instead of propagating.
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, ex);
			}
		}


		/// <summary>
		/// Populates OtherSeries Combo box.
		/// </summary>
		private void PopulateOtherSeriesCombo()
		{
			try
			{
				// The combo is pick-only; the text editor part is hidden.
				this.comboSeriesList.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
				this.comboSeriesList.Properties.Items.Clear();

				// Index 0 is the null entry, which comboSeriesList_EditValueChanged maps to
				// removing the other series.
				this.comboSeriesList.Properties.Items.Add(new WizardComboBoxItem(null, NONE));

				foreach (Wizard2004.ISeries series in chartOtherSeries.GetOtherSeriesList())
				{
					int index = this.comboSeriesList.Properties.Items.Add(new WizardComboBoxItem(series, series.Description));				
					// Selects the entry that is currently an OtherSeries; if more than one is, the
					// last one wins.
					if (series is Wizard2004.OtherSeries)
						this.comboSeriesList.SelectedIndex = index;
				}

				// With no other series found, the selection falls back to the none entry.
				if (this.comboSeriesList.SelectedIndex <= 0)
					this.comboSeriesList.SelectedIndex = 0;

				comboSeriesList.SetDropDownRows();

				if (this.fb.IsExcelProcess )
				{
					if (this.fb.HasLinkToExcel && this.fb.ExcelMultiAreaRange)
					{
						// Button 1 is the one comboSeriesList_ButtonClick uses to create a new
						// other series; it is disabled when fb reports a linked multi-area range
						// in an Excel process.
						comboSeriesList.Properties.Buttons[1].Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, ex);
			}
		}

		/// <summary>
		/// Update TreeNode Check State from DataPointAutoOtherVisible property.
		/// </summary>
		private void RefreshTreeNodes()
		{
			try
			{
				this.uxUpdate.Enabled = (chartOtherSeries.Other != null);
				ultraTreeOtherSeries.BeginUpdate();
				foreach (ISegment item in chartOtherSeries.GetBarSegments())
				{
					// Only IBarSegment items take part; other ISegment kinds are skipped.
					IBarSegment segment = item as IBarSegment;
					if (segment != null)
					{
						TreeNode node = this.GetNodeByKey(segment.Key);
						if (node != null)
						{
							NodeProperties n = (NodeProperties) node.Tag;

							// A segment that already belongs to the other series cannot be moved
							// into or out of it, so its node is disabled.
							n.Enabled = (segment.Series != chartOtherSeries.Other);
							// Checked when the segment is folded into other or is itself part of
							// the other series; the non-short-circuit | evaluates both properties.
							node.Checked = segment.IsInOther | segment.SeriesIsTheOtherSeries;
							
							// In series view the parent gets the same enabled flag, and the colour
							// below is then taken from the parent's properties, which hold that
							// same value.
							if (!this.viewByBars)
							{
								n = (NodeProperties) node.Parent.Tag;
								n.Enabled = (segment.Series != chartOtherSeries.Other);
							}
							node.ForeColor = n.Enabled ? Color.Black : Color.Gray;
						}

					}
				}

				// Update group check state
				foreach (TreeNode node in ultraTreeOtherSeries.Nodes)
				{
					if (this.GetNodeLevel(node) == 0)
					{
						// A parent is checked only when all its children are; a parent with no
						// children ends up checked.
						bool check = true;
						foreach (TreeNode child in node.Nodes)
						{
							if (child.Checked == false)
							{
								check = false;
								break;
							}
						}
						// These assignments raise AfterCheck with an Unknown action, which that
						// handler ignores.
						node.Checked = check;
					}
				}

				ultraTreeOtherSeries.EndUpdate();
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, ex);
			}
		}

		#endregion

		/// <summary>
		/// Loads the string resources.
		/// </summary>
		private void LoadStringResources()
		{
			// Load Resource strings
		    groupBoxIncludeInOther.Text = WizardResourceManager.String("OtherSeriesControlGroupOther");
            labelView.Text = WizardResourceManager.String("OtherSeriesControlLabel6");
            labelOtherSeriesHeader.Text = WizardResourceManager.String("OtherSeriesControlLabelOtherSeriesHeader");
            labelSegmentValues.Text = WizardResourceManager.String("OtherSeriesControlLabelHelper");
            buttonUpdate.Text = WizardResourceManager.String("OtherSeriesControlButtonAdd");
		}


		/// <summary>
		/// Find Node by key
		/// </summary>
		/// <param name="nodes"></param>
		/// <param name="Key"></param>
		/// <returns></returns>
		private TreeNode GetNodeByKey(TreeNodeCollection nodes, string Key)
		{
			foreach (TreeNode node in nodes)
			{
				// Depth-first with parents before children: the first node in tree order whose key
				// matches wins, so a parent and a child sharing a key resolve to the parent.
				if (((NodeProperties)node.Tag).Key == Key)
					return node;

				TreeNode child = GetNodeByKey(node.Nodes, Key);
				if (child != null)
					return child;
			}

			return null;
		}

		/// <summary>
		/// Find Node by key (on whole tree)
		/// </summary>
		private TreeNode GetNodeByKey(string Key)
		{
			return GetNodeByKey(this.ultraTreeOtherSeries.Nodes, Key);
		}

		/// <summary>
		/// Get node level
		/// </summary>
		/// <returns></returns>
		private int GetNodeLevel(TreeNode node)
		{
			int i = 0;
			// Counts ancestors: 0 for a bar or series node, 1 for a segment node.
			while ((node = node.Parent) != null)
				i++;
			return i;
		}

		#endregion

		#region EventHandler


		#region Layout
		/// <summary>
		/// Handler fired when user clicks on radio buttons.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboView_EditValueChanged(object sender, System.EventArgs e)
		{
			// Ignored while initializing; SetControls builds the tree itself.
			if (initializing)
				return;

			//rebuild the tree grouped by bars or by series.
			viewByBars =(comboView.EditValue.ToString() == Resources.Bars0);

			// Any value other than the Bars text selects the series view; the tree is rebuilt in
			// the new grouping.
			PopulateTreeView();
		}

		private void textEditLessThan_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the threshold box applies it just as the button does.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)//If Enter is pressed, select Set Number button
				buttonUpdate_Click(sender, new System.EventArgs()); 
			
		}

		/// <summary>
		/// Update value.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonUpdate_Click(object sender, System.EventArgs e)
		{
			// Suppresses the check handlers while checks are set below; the finally block resets
			// it even on error.
			refreshUI = true;
			try
			{
				double seta=0;
				// Invariant culture, so the decimal separator is a point whatever the user's
				// locale; surrounding spaces are trimmed first.
				if ( double.TryParse(textEditLessThan.Text.Trim(), 
					System.Globalization.NumberStyles.Float, 
					System.Globalization.NumberFormatInfo.InvariantInfo, 
					out seta ) )
				{
					bool added = false;
					bool removed = false;
					// The tree has only two levels, so this visits every enabled segment node
					// under every parent.
					foreach (TreeNode parentNode in ultraTreeOtherSeries.Nodes)
					{
						foreach (TreeNode childNode in parentNode.Nodes)
						{
							NodeProperties n = (NodeProperties)childNode.Tag;
							if (n.Enabled)
							{
								// Strictly below the threshold joins other; e.g. with a threshold
								// of 10 and segments 4, 10 and 15 (15 checked), 4 is added, 10 is
								// left as is and 15 is removed.
								if (n.DataKey < seta)
								{
									childNode.Checked = true;
									chartOtherSeries.AddSegmentToOtherSeries(chartOtherSeries.Other, n.Key);
									// Set even when the segment was already checked, so a change
									// is reported whenever any enabled segment is below the
									// threshold.
									added = true;
								}
								else if (childNode.Checked)
								{
									childNode.Checked = false;
									chartOtherSeries.RemoveSegmentFromOtherSeries(chartOtherSeries.Other, n.Key);
									removed = true;
								}
							}
						}
					}

					// One change notification covers the whole pass.
					if (added | removed)
						OnValueChanged();
				}
				else
				{
					// Unparsable text leaves the chart untouched.
					RuntimeUserMessage.DisplayWarningMessage(this.Parent, RuntimeUserMessage.InvalidNumber);
				}
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, ex.Message);
			}
			finally
			{
				refreshUI = false;
			}
		}

		#region OtherSeriesCombo
		/// <summary>
		/// Creates new OtherSeries
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboSeriesList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
		    // Only the second editor button (index 1) opens the create dialog; other buttons are
		    // left to the combo.
		    if (e.Button.Index !=1 || initializing)
                return;

			AddNewOtherSeriesDlg dlg = new AddNewOtherSeriesDlg();
			dlg.ShowInTaskbar = false;
			dlg.ShowDialog();
			// A cancelled dialog or an empty name changes nothing.
			if (dlg.DialogResult == DialogResult.OK && dlg.OtherSeriesName != "")
			{
				{
					this.chartOtherSeries.CreateNewOtherSeries(dlg.OtherSeriesName);
					// Creating a series restructures the chart data, so that change is raised
					// before the control reports its own change.
					Session.RaiseChartDataChanged(DataChangeTypeEnum.DataRestructure);
				}

				this.OnValueChanged();
				// Keeps comboSeriesList_EditValueChanged from acting on the selection changes made
				// while repopulating.
				this.refreshUI = true;
				PopulateOtherSeriesCombo();
				PopulateTreeView();
				this.refreshUI = false;
			}
		}

		/// <summary>
		/// Handler fired when the selected other series changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboSeriesList_EditValueChanged(object sender, System.EventArgs e)
		{
			// Reacts only to user edits: IsModified filters out selections made by code, and the
			// flags cover setup and repopulation.
			if ( !this.comboSeriesList.IsModified || this.initializing || this.refreshUI )
				return;

			if (comboSeriesList.SelectedItem == null) 
                return;

            // The none entry has a null value and removes the current other series; any other
            // entry is cast to Series and made the other series by its row index.
            if ( ((WizardComboBoxItem) comboSeriesList.SelectedItem).Value != null)
			{
				chartOtherSeries.AddOtherSeries(((Wizard2004.Series)((WizardComboBoxItem)comboSeriesList.SelectedItem).Value).RowIndex);
				this.uxUpdate.Enabled = true;
			}
			else
			{
				chartOtherSeries.RemoveOtherSeries(chartOtherSeries.Other);
				this.uxUpdate.Enabled = false;
			}

			// Rebuilt because which segments are checked and disabled depends on which series is
			// the other one.
			PopulateTreeView();
            OnValueChanged();
		}
		#endregion

		#region TreeView

		/// <summary>
		/// Checks/Unchecks all children nodes and the parent node when checking/unchecking the tree
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraTreeOtherSeries_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (this.initializing || this.refreshUI)
				return;

			try
			{
				// Set before the early return so the finally always clears it; while set, the
				// check changes made below do not re-enter this handler.
				this.refreshUI = true;
				if (e.Action == TreeViewAction.Unknown)
					return;// do not fire if event is not triggered by the user

				bool valueChanged = false;

				// A parent toggle copies its state to each enabled child and adds or removes every
				// one of them; disabled children keep their state.
				if (GetNodeLevel(e.Node) == 0)
				{
					foreach (TreeNode child in e.Node.Nodes)
					{
						NodeProperties n = (NodeProperties) child.Tag;
						if (n.Enabled)
						{
							child.Checked = e.Node.Checked;
							if (child.Checked)
								chartOtherSeries.AddSegmentToOtherSeries(chartOtherSeries.Other, n.Key);
							else
								chartOtherSeries.RemoveSegmentFromOtherSeries(chartOtherSeries.Other, n.Key);

							valueChanged = true;
						}
					}
					
				}
				else if (GetNodeLevel(e.Node) == 1)
				{
					// A segment toggle updates the chart first, then the parent is checked only if
					// all its siblings now are.
					NodeProperties n = (NodeProperties) e.Node.Tag;
					if (e.Node.Checked)
						chartOtherSeries.AddSegmentToOtherSeries(chartOtherSeries.Other, n.Key);
					else
						chartOtherSeries.RemoveSegmentFromOtherSeries(chartOtherSeries.Other, n.Key);
				
					bool check = true;
					foreach(TreeNode node in e.Node.Parent.Nodes)
					{
						if (node.Checked == false)
						{
							check = false;
							break;
						}
					}

					e.Node.Parent.Checked = check;
					valueChanged = true;
				}

				if (valueChanged)
					OnValueChanged();

			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this.Parent, ex);
			}
			finally
			{
				this.refreshUI = false;
			}
		}

		/// <summary>
		/// Disable node check
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraTreeOtherSeries_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Changes made by code pass through even on disabled nodes, so RefreshTreeNodes can
			// still set their state.
			if (this.initializing || this.refreshUI)
				return;

			NodeProperties n = (NodeProperties) e.Node.Tag;
			// User toggles (mouse or keyboard) on disabled nodes are cancelled.
			if (!n.Enabled && e.Action != TreeViewAction.Unknown)
				e.Cancel = true;
		}
		
		#endregion

		/// <summary>
		/// Handler fired when CheckedBox is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxDisplayOtherSeriesFirst_CheckedChanged(object sender, EventArgs e)
		{
			if (this.initializing)
				return;

			// Compared before assigning so OnValueChanged fires only when the setting actually
			// differs.
			bool valueChanged = !(this.chartOtherSeries.DisplayOtherSeriesFirst == checkBoxDisplayOtherSeriesFirst.Checked);
			this.chartOtherSeries.DisplayOtherSeriesFirst = checkBoxDisplayOtherSeriesFirst.Checked;

			if (valueChanged)
				this.OnValueChanged();
		}

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer-created components are disposed only on explicit disposal, not during
            // finalization.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }

            base.Dispose( disposing );
        }

        #endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherSeriesControl));
			this.groupBoxOtherSeries = new DevExpress.XtraEditors.GroupControl();
			this.groupBoxIncludeInOther = new DevExpress.XtraEditors.GroupControl();
			this.ultraTreeOtherSeries = new System.Windows.Forms.TreeView();
			this.panel2 = new DevExpress.XtraEditors.PanelControlEx();
			this.comboView = new DevExpress.XtraEditors.RadioGroup();
			this.labelView = new DevExpress.XtraEditors.LabelControl();
			this.panelTop = new DevExpress.XtraEditors.PanelControlEx();
			this.checkBoxDisplayOtherSeriesFirst = new DevExpress.XtraEditors.CheckEdit();
			this.comboSeriesList = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.uxUpdate = new DevExpress.XtraEditors.GroupControl();
			this.buttonUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.labelSegmentValues2 = new DevExpress.XtraEditors.LabelControl();
			this.textEditLessThan = new DevExpress.XtraEditors.TextEdit();
			this.labelSegmentValues = new DevExpress.XtraEditors.LabelControl();
			this.labelOtherSeriesHeader = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxOtherSeries)).BeginInit();
			this.groupBoxOtherSeries.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxIncludeInOther)).BeginInit();
			this.groupBoxIncludeInOther.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDisplayOtherSeriesFirst.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSeriesList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxUpdate)).BeginInit();
			this.uxUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditLessThan.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxOtherSeries
			// 
			resources.ApplyResources(this.groupBoxOtherSeries, "groupBoxOtherSeries");
			this.groupBoxOtherSeries.Controls.Add(this.groupBoxIncludeInOther);
			this.groupBoxOtherSeries.Controls.Add(this.panelTop);
			this.groupBoxOtherSeries.Name = "groupBoxOtherSeries";
			// 
			// groupBoxIncludeInOther
			// 
			resources.ApplyResources(this.groupBoxIncludeInOther, "groupBoxIncludeInOther");
			this.groupBoxIncludeInOther.Controls.Add(this.ultraTreeOtherSeries);
			this.groupBoxIncludeInOther.Controls.Add(this.panel2);
			this.groupBoxIncludeInOther.Name = "groupBoxIncludeInOther";
			// 
			// ultraTreeOtherSeries
			// 
			resources.ApplyResources(this.ultraTreeOtherSeries, "ultraTreeOtherSeries");
			this.ultraTreeOtherSeries.CheckBoxes = true;
			this.ultraTreeOtherSeries.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ultraTreeOtherSeries.FullRowSelect = true;
			this.ultraTreeOtherSeries.Name = "ultraTreeOtherSeries";
			this.ultraTreeOtherSeries.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ultraTreeOtherSeries.Nodes")))});
			this.ultraTreeOtherSeries.Sorted = true;
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel2.Appearance.BackColor")));
			this.panel2.Appearance.FontSizeDelta = ((int)(resources.GetObject("panel2.Appearance.FontSizeDelta")));
			this.panel2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panel2.Appearance.FontStyleDelta")));
			this.panel2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel2.Appearance.GradientMode")));
			this.panel2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel2.Appearance.Image")));
			this.panel2.Appearance.Options.UseBackColor = true;
			this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel2.Controls.Add(this.comboView);
			this.panel2.Controls.Add(this.labelView);
			this.panel2.Name = "panel2";
			// 
			// comboView
			// 
			resources.ApplyResources(this.comboView, "comboView");
			this.comboView.Name = "comboView";
			this.comboView.Properties.AccessibleDescription = resources.GetString("comboView.Properties.AccessibleDescription");
			this.comboView.Properties.AccessibleName = resources.GetString("comboView.Properties.AccessibleName");
			this.comboView.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("comboView.Properties.Appearance.BackColor")));
			this.comboView.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("comboView.Properties.Appearance.FontSizeDelta")));
			this.comboView.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("comboView.Properties.Appearance.FontStyleDelta")));
			this.comboView.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("comboView.Properties.Appearance.ForeColor")));
			this.comboView.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("comboView.Properties.Appearance.GradientMode")));
			this.comboView.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("comboView.Properties.Appearance.Image")));
			this.comboView.Properties.Appearance.Options.UseBackColor = true;
			this.comboView.Properties.Appearance.Options.UseForeColor = true;
			this.comboView.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.comboView.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("comboView.Properties.Items"), resources.GetString("comboView.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("comboView.Properties.Items2"), resources.GetString("comboView.Properties.Items3"))});
			this.comboView.Properties.LookAndFeel.SkinName = "Caramel";
			this.comboView.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.comboView.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.comboView.EditValueChanged += new System.EventHandler(this.comboView_EditValueChanged);
			// 
			// labelView
			// 
			resources.ApplyResources(this.labelView, "labelView");
			this.labelView.Name = "labelView";
			// 
			// panelTop
			// 
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelTop.Appearance.BackColor")));
			this.panelTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelTop.Appearance.FontSizeDelta")));
			this.panelTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelTop.Appearance.FontStyleDelta")));
			this.panelTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelTop.Appearance.GradientMode")));
			this.panelTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelTop.Appearance.Image")));
			this.panelTop.Appearance.Options.UseBackColor = true;
			this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelTop.Controls.Add(this.checkBoxDisplayOtherSeriesFirst);
			this.panelTop.Controls.Add(this.comboSeriesList);
			this.panelTop.Controls.Add(this.uxUpdate);
			this.panelTop.Controls.Add(this.labelOtherSeriesHeader);
			this.panelTop.Name = "panelTop";
			// 
			// checkBoxDisplayOtherSeriesFirst
			// 
			resources.ApplyResources(this.checkBoxDisplayOtherSeriesFirst, "checkBoxDisplayOtherSeriesFirst");
			this.checkBoxDisplayOtherSeriesFirst.Name = "checkBoxDisplayOtherSeriesFirst";
			this.checkBoxDisplayOtherSeriesFirst.Properties.AccessibleDescription = resources.GetString("checkBoxDisplayOtherSeriesFirst.Properties.AccessibleDescription");
			this.checkBoxDisplayOtherSeriesFirst.Properties.AccessibleName = resources.GetString("checkBoxDisplayOtherSeriesFirst.Properties.AccessibleName");
			this.checkBoxDisplayOtherSeriesFirst.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxDisplayOtherSeriesFirst.Properties.AutoHeight")));
			this.checkBoxDisplayOtherSeriesFirst.Properties.AutoWidth = true;
			this.checkBoxDisplayOtherSeriesFirst.Properties.Caption = resources.GetString("checkBoxDisplayOtherSeriesFirst.Properties.Caption");
			this.checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueChecked = resources.GetString("checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueChecked");
			this.checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueGrayed = resources.GetString("checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueGrayed");
			this.checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueUnchecked = resources.GetString("checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueUnchecked");
			this.checkBoxDisplayOtherSeriesFirst.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.checkBoxDisplayOtherSeriesFirst.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.checkBoxDisplayOtherSeriesFirst.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOtherSeriesFirst_CheckedChanged);
			// 
			// comboSeriesList
			// 
			resources.ApplyResources(this.comboSeriesList, "comboSeriesList");
			this.comboSeriesList.Name = "comboSeriesList";
			this.comboSeriesList.Properties.AccessibleDescription = resources.GetString("comboSeriesList.Properties.AccessibleDescription");
			this.comboSeriesList.Properties.AccessibleName = resources.GetString("comboSeriesList.Properties.AccessibleName");
			this.comboSeriesList.Properties.AutoHeight = ((bool)(resources.GetObject("comboSeriesList.Properties.AutoHeight")));
			this.comboSeriesList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.comboSeriesList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSeriesList.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSeriesList.Properties.Buttons1"))))});
			this.comboSeriesList.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.comboSeriesList.Properties.NullValuePrompt = resources.GetString("comboSeriesList.Properties.NullValuePrompt");
			this.comboSeriesList.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboSeriesList.Properties.NullValuePromptShowForEmptyValue")));
			this.comboSeriesList.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
			this.comboSeriesList.Properties.PopupFormSize = new System.Drawing.Size(100, 0);
			this.comboSeriesList.Properties.ValidateOnEnterKey = true;
			this.comboSeriesList.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboSeriesList_ButtonClick);
			this.comboSeriesList.EditValueChanged += new System.EventHandler(this.comboSeriesList_EditValueChanged);
			// 
			// uxUpdate
			// 
			resources.ApplyResources(this.uxUpdate, "uxUpdate");
			this.uxUpdate.Controls.Add(this.buttonUpdate);
			this.uxUpdate.Controls.Add(this.labelSegmentValues2);
			this.uxUpdate.Controls.Add(this.textEditLessThan);
			this.uxUpdate.Controls.Add(this.labelSegmentValues);
			this.uxUpdate.Name = "uxUpdate";
			// 
			// buttonUpdate
			// 
			resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// labelSegmentValues2
			// 
			resources.ApplyResources(this.labelSegmentValues2, "labelSegmentValues2");
			this.labelSegmentValues2.Name = "labelSegmentValues2";
			// 
			// textEditLessThan
			// 
			resources.ApplyResources(this.textEditLessThan, "textEditLessThan");
			this.textEditLessThan.Name = "textEditLessThan";
			this.textEditLessThan.Properties.AccessibleDescription = resources.GetString("textEditLessThan.Properties.AccessibleDescription");
			this.textEditLessThan.Properties.AccessibleName = resources.GetString("textEditLessThan.Properties.AccessibleName");
			this.textEditLessThan.Properties.AutoHeight = ((bool)(resources.GetObject("textEditLessThan.Properties.AutoHeight")));
			this.textEditLessThan.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditLessThan.Properties.Mask.AutoComplete")));
			this.textEditLessThan.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditLessThan.Properties.Mask.BeepOnError")));
			this.textEditLessThan.Properties.Mask.EditMask = resources.GetString("textEditLessThan.Properties.Mask.EditMask");
			this.textEditLessThan.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditLessThan.Properties.Mask.IgnoreMaskBlank")));
			this.textEditLessThan.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditLessThan.Properties.Mask.MaskType")));
			this.textEditLessThan.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditLessThan.Properties.Mask.PlaceHolder")));
			this.textEditLessThan.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditLessThan.Properties.Mask.SaveLiteral")));
			this.textEditLessThan.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditLessThan.Properties.Mask.ShowPlaceHolders")));
			this.textEditLessThan.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditLessThan.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEditLessThan.Properties.NullValuePrompt = resources.GetString("textEditLessThan.Properties.NullValuePrompt");
			this.textEditLessThan.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditLessThan.Properties.NullValuePromptShowForEmptyValue")));
			this.textEditLessThan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEditLessThan_KeyUp);
			// 
			// labelSegmentValues
			// 
			resources.ApplyResources(this.labelSegmentValues, "labelSegmentValues");
			this.labelSegmentValues.Name = "labelSegmentValues";
			// 
			// labelOtherSeriesHeader
			// 
			resources.ApplyResources(this.labelOtherSeriesHeader, "labelOtherSeriesHeader");
			this.labelOtherSeriesHeader.Name = "labelOtherSeriesHeader";
			// 
			// OtherSeriesControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBoxOtherSeries);
			this.Name = "OtherSeriesControl";
			((System.ComponentModel.ISupportInitialize)(this.groupBoxOtherSeries)).EndInit();
			this.groupBoxOtherSeries.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBoxIncludeInOther)).EndInit();
			this.groupBoxIncludeInOther.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboView.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDisplayOtherSeriesFirst.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSeriesList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxUpdate)).EndInit();
			this.uxUpdate.ResumeLayout(false);
			this.uxUpdate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditLessThan.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
