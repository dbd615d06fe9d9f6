/*
 * Hosts four owner-drawn label list views inside a navigation-pane bar, and each view is fed from
 * its own ArrayList of prepared ListViewItems. Callers store rows with AddListViewItem and then
 * call UpdateLists, which clears the views and refills each one from its store through
 * FilterResult, using the shared statusFilter. The expanded group decides CurrentView, and every
 * method that accepts LabelManagerListViewsEnum.Current resolves it through that field to one list
 * view or store. Selection is kept to one view at a time by briefly unhooking the selection
 * handler, and outward notice goes through the ViewDoubleClick, ViewSelectedIndexChange,
 * StatusFilterChange and GotMouseFocus events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;

namespace Wizard2004
{
	public class LabelManagerCtrl : UserControl, ILabelManagerCtrl
	{
		/// <summary>
		/// Names positions in imageList1, the navigation bar's small image list, which has twelve
		/// images. GetMiscIconIndex returns these values, while the other group icon helpers return
		/// the same positions as plain numbers.
		/// </summary>
		private enum IconIndex
		{
			Series = 0,
			Bars = 1,
			Totals = 2,
			Misc = 3,
			Scatter = 4,
			Bubble = 5,
			Line = 6,
			Pie = 7,
			CheckMark = 8,
			Resources = 9,
			Tasks = 10,
			Gantt = 11
		}

		/// <summary>
		/// Backing store for listViewLabels, the All view. It holds every stored row, whether or
		/// not the current filter hides it, so UpdateLists can rebuild the view after a filter
		/// change.
		/// </summary>
		private ArrayList labels;
		/// <summary>
		/// Backing store for the Placed view, listViewLabels2, despite its name.
		/// GetAllItemsForListView returns this list for Placed.
		/// </summary>
		private ArrayList unplacedLabels;
		private ArrayList smartPlacedLabels;
		private ArrayList hiddenLabels;

		/// <summary>
		/// Shared by FilterResult, Caption and PopupMenuClicked. A change only takes effect in the
		/// views after the next UpdateLists.
		/// </summary>
		private LabelManagerStatusFilterEnum statusFilter;
		/// <summary>
		/// The setter of CurrentView never leaves Current here, so resolving Current through this
		/// field recurses only one level.
		/// </summary>
		private LabelManagerListViewsEnum currentView;

		private System.Windows.Forms.ImageList smallImageList;
		private DevExpress.XtraNavBar.NavBarGroup navBarLabelManager;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerLabelEditor;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerLabelTagsEditor;
		public WizListView listViewLabels;
		public WizListView listViewLabels2;
		public WizListView listViewLabels3;
		public WizListView listViewLabels4;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupPlaced;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupSmartPlaced;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupPB;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraNavBar.NavBarControl navBarControl;

		public event EventHandler<EventArgs> ViewDoubleClick;
		public event EventHandler<EventArgs> ViewSelectedIndexChange;
		public event EventHandler<EventArgs> StatusFilterChange;
		public event EventHandler<EventArgs> Shutdown;

		public delegate void GotMouseFocused(EventArgs e);
		public event GotMouseFocused GotMouseFocus;

		#region Methods

		/// <summary>
		/// Searches this control and all of its descendants for the one that has keyboard focus.
		/// </summary>
		public bool HasFocusedControl()
		{
			return HasFocusedControl(this);
		}

		/// <summary>
		/// Depth-first and recursive. It returns true as soon as this control or any nested child
		/// reports Focused, and false when the tree has no focused control.
		/// </summary>
		public bool HasFocusedControl(Control control)
		{
			bool focused = false;

			if (control.Focused)
				return true;

			foreach (Control ctrl in control.Controls)
			{
				if (HasFocusedControl(ctrl))
				{
					focused = true;
					break;
				}
			}
			return focused;
		}

		/// <summary>
		/// The header is a string-table format string filled with the Label_Manager resource and
		/// the display name of the current filter, so it changes whenever statusFilter changes.
		/// </summary>
		public string Caption
		{
			get
			{
				return String.Format(
					StringTable.Keys.Get(StringTableKeysEnum.LabelManagerHeader),
					Resources.Label_Manager, LabelManagerStatusFilterToString(statusFilter));
			}
		}
		#endregion

		#region Events

		protected virtual void OnGotMouseFocused(EventArgs e)
		{
			if (GotMouseFocus != null)
				GotMouseFocus(e);
		}

		/// <summary>
		/// The list view goes out as the sender. It is null when the original sender was not a
		/// WizListView.
		/// </summary>
		protected virtual void OnListViewDoubleClicked(WizListView list, EventArgs e)
		{
			if (ViewDoubleClick != null)
				ViewDoubleClick(list, e);
		}

		protected virtual void OnListViewSelectedIndexChanged(WizListView list, EventArgs e)
		{
			if (ViewSelectedIndexChange != null)
				ViewSelectedIndexChange(list, e);
		}

		/// <summary>
		/// Unlike the other events, the sender here is the filter's display string, not a control.
		/// </summary>
		protected virtual void OnStatusFilterChanged(string status, EventArgs e)
		{
			if (StatusFilterChange != null)
				StatusFilterChange(status, e);
		}

		#endregion

		#region Event Handlers
		/// <summary>
		/// Gives each list view its own context menu, looked up by a string-table key.
		/// </summary>
		public void SetPopupMenus()
		{
			ToolBarManager.SetContextMenu(listViewLabels2, StringTable.Keys.Get(StringTableKeysEnum.LabelManager1));
			ToolBarManager.SetContextMenu(listViewLabels3, StringTable.Keys.Get(StringTableKeysEnum.LabelManager2));
			ToolBarManager.SetContextMenu(listViewLabels, StringTable.Keys.Get(StringTableKeysEnum.LabelManager3));
			ToolBarManager.SetContextMenu(listViewLabels4, StringTable.Keys.Get(StringTableKeysEnum.LabelManager4));
		}
		/// <summary>
		/// Handles a filter choice from a context menu. The bar item's Tag must parse as the
		/// integer value of a LabelManagerStatusFilterEnum member.
		/// </summary>
		public void PopupMenuClicked(Object sender, EventArgs e)
		{
			// This cast runs outside the try, so e must be an ItemClickEventArgs.
			BarItem bi = ((ItemClickEventArgs)e).Item as BarItem;
			if (bi == null)
				return;
			try
			{
				int iFilter = 0;
				// A Tag that is not numeric leaves the filter unchanged. A null Tag throws in
				// ToString, and the catch below swallows it.
				if (Int32.TryParse(bi.Tag.ToString(), out iFilter))
				{
					statusFilter = (LabelManagerStatusFilterEnum)iFilter;
					// The new filter is stored in SystemOptions as well as in the field, then both
					// views and caption listeners are refreshed.
					SystemOptions.LabelManagerStatusFilter = statusFilter;
					OnStatusFilterChanged(LabelManagerStatusFilterToString(statusFilter), e);
					ClearListViewItems();
					// UpdateLists clears the views again and refills them from the backing stores,
					// so rows hidden by the old filter can come back.
					UpdateLists();
				}
			}
			catch
			{	// do nothing
			}
		}
		#endregion

		/// <summary>
		/// Stores each column width under the key "listName.columnText". AddListViewDetails reads
		/// widths back under the same key form.
		/// </summary>
		private void SaveSize()
		{
			foreach (ColumnHeader ch in listViewLabels.Columns)
				Settings.WizardPath.SaveListViewWidth(String.Format("{0}.{1}", listViewLabels.Name, ch.Text), ch.Width);

			foreach (ColumnHeader ch in listViewLabels2.Columns)
				Settings.WizardPath.SaveListViewWidth(String.Format("{0}.{1}", listViewLabels2.Name, ch.Text), ch.Width);

			foreach (ColumnHeader ch in listViewLabels3.Columns)
				Settings.WizardPath.SaveListViewWidth(String.Format("{0}.{1}", listViewLabels3.Name, ch.Text), ch.Width);

			foreach (ColumnHeader ch in listViewLabels4.Columns)
				Settings.WizardPath.SaveListViewWidth(String.Format("{0}.{1}", listViewLabels4.Name, ch.Text), ch.Width);
		}

		/// <summary>
		/// Maps a filter to its localized display name. A value outside the listed members gives an
		/// empty string.
		/// </summary>
		private static string LabelManagerStatusFilterToString(LabelManagerStatusFilterEnum filter)
		{
			StringBuilder sb = new StringBuilder();
			switch (filter)
			{
				case LabelManagerStatusFilterEnum.Status_ALL:
					return sb.Append(Resources.All).ToString();
				case LabelManagerStatusFilterEnum.Status_Placed:
					return sb.Append(Resources.Placed).ToString();
				case LabelManagerStatusFilterEnum.Status_Unplaced:
					return sb.Append(Resources.Unplaced).ToString();
				case LabelManagerStatusFilterEnum.Status_SmartPlaced:
					return sb.Append(Resources.SmartPlaced).ToString();
				case LabelManagerStatusFilterEnum.Status_Annotated:
					return sb.Append(Resources.Annotated).ToString();
				case LabelManagerStatusFilterEnum.Status_Other:
					return sb.Append(Resources.In_Other).ToString();
				case LabelManagerStatusFilterEnum.Status_Moved:
					return sb.Append(Resources.Moved).ToString();
				case LabelManagerStatusFilterEnum.Status_Edited:
					return sb.Append(Resources.Edited).ToString();
				case LabelManagerStatusFilterEnum.Status_Hidden:
					return sb.Append(Resources.Hidden).ToString();
				case LabelManagerStatusFilterEnum.Status_Resized:
					return sb.Append(Resources.Resized).ToString();
			}
			return "";	// should not be hit
		}

		/// <summary>
		/// Designer-style layout code. It builds four navigation groups, each with its own control
		/// container that hosts one WizListView. All four views share the same small image list,
		/// the same column, selection, double-click, key and mouse handlers, and detail view with
		/// ascending sort. The navigation bar uses imageList1 for the group icons. Layout is
		/// suspended on every container while the properties are applied and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelManagerCtrl));
			this.listViewLabels = new WizListView();
			this.smallImageList = new System.Windows.Forms.ImageList(this.components);
			this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarLabelManager = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.listViewLabels2 = new WizListView();
			this.navBarGroupControlContainerLabelEditor = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.listViewLabels3 = new WizListView();
			this.navBarGroupControlContainerLabelTagsEditor = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.listViewLabels4 = new WizListView();
			this.navBarGroupPlaced = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupSmartPlaced = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupPB = new DevExpress.XtraNavBar.NavBarGroup();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
			this.navBarControl.SuspendLayout();
			this.navBarGroupControlContainer1.SuspendLayout();
			this.navBarGroupControlContainer2.SuspendLayout();
			this.navBarGroupControlContainerLabelEditor.SuspendLayout();
			this.navBarGroupControlContainerLabelTagsEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewLabels
			// 
			this.listViewLabels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewLabels.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.listViewLabels, "listViewLabels");
			this.listViewLabels.FullRowSelect = true;
			this.listViewLabels.HideSelection = false;
			this.listViewLabels.Name = "listViewLabels";
			this.listViewLabels.OwnerDraw = true;
			this.listViewLabels.SmallImageList = smallImageList;
			this.listViewLabels.Sorting = SortOrder.Ascending;
			this.listViewLabels.UseCompatibleStateImageBehavior = false;
			this.listViewLabels.View = System.Windows.Forms.View.Details;
			this.listViewLabels.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
			this.listViewLabels.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedIndexChanged);
			this.listViewLabels.DoubleClick += new System.EventHandler(this.OnListViewDoubleClicked);
			this.listViewLabels.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListViewKeyDown);
			this.listViewLabels.MouseDown += new MouseEventHandler(this.OnListViewMouseDown);
			// 
			// smallImageList
			// 
			this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.Images")));
			this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.smallImageList.Images.SetKeyName(0, "");
			this.smallImageList.Images.SetKeyName(1, "");
			this.smallImageList.Images.SetKeyName(2, "");
			this.smallImageList.Images.SetKeyName(3, "");
			this.smallImageList.Images.SetKeyName(4, "");
			this.smallImageList.Images.SetKeyName(5, "");
			this.smallImageList.Images.SetKeyName(6, "");
			// 
			// navBarControl
			// 
			this.navBarControl.ActiveGroup = this.navBarLabelManager;
			this.navBarControl.AllowDrop = false;
			this.navBarControl.Appearance.NavigationPaneHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarControl.Appearance.NavigationPaneHeader.BackColor")));
			this.navBarControl.Appearance.NavigationPaneHeader.BackColor2 = ((System.Drawing.Color)(resources.GetObject("navBarControl.Appearance.NavigationPaneHeader.BackColor2")));
			this.navBarControl.Appearance.NavigationPaneHeader.Font = ((System.Drawing.Font)(resources.GetObject("navBarControl.Appearance.NavigationPaneHeader.Font")));
			this.navBarControl.Appearance.NavigationPaneHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarControl.Appearance.NavigationPaneHeader.ForeColor")));
			this.navBarControl.Appearance.NavigationPaneHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("navBarControl.Appearance.NavigationPaneHeader.GradientMode")));
			this.navBarControl.Appearance.NavigationPaneHeader.Options.UseBackColor = true;
			this.navBarControl.Appearance.NavigationPaneHeader.Options.UseFont = true;
			this.navBarControl.Appearance.NavigationPaneHeader.Options.UseForeColor = true;
			this.navBarControl.ContentButtonHint = null;
			this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
			this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
			this.navBarControl.Controls.Add(this.navBarGroupControlContainerLabelEditor);
			this.navBarControl.Controls.Add(this.navBarGroupControlContainerLabelTagsEditor);
			resources.ApplyResources(this.navBarControl, "navBarControl");
			this.navBarControl.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarLabelManager,
            this.navBarGroupPlaced,
            this.navBarGroupSmartPlaced,
            this.navBarGroupPB});
			this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.navBarControl.Name = "navBarControl";
			this.navBarControl.NavigationPaneMaxVisibleGroups = 4;
			this.navBarControl.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("navBarControl.OptionsNavPane.ExpandedWidth")));
			this.navBarControl.OptionsNavPane.ShowExpandButton = false;
			this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.navBarControl.SmallImages = this.imageList1;
			this.navBarControl.View = new DevExpress.XtraNavBar.ViewInfo.NavigationPaneViewInfoRegistrator();
			// 
			// navBarLabelManager
			// 
			resources.ApplyResources(this.navBarLabelManager, "navBarLabelManager");
			this.navBarLabelManager.ControlContainer = this.navBarGroupControlContainer1;
			this.navBarLabelManager.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.navBarLabelManager.Expanded = true;
			this.navBarLabelManager.GroupClientHeight = 80;
			this.navBarLabelManager.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarLabelManager.Name = "GK8";
			// 
			// navBarGroupControlContainer1
			// 
			this.navBarGroupControlContainer1.Controls.Add(this.listViewLabels);
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
			// 
			// navBarGroupControlContainer2
			// 
			this.navBarGroupControlContainer2.Controls.Add(this.listViewLabels2);
			this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
			resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
			// 
			// listViewLabels2
			// 
			this.listViewLabels2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewLabels2.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.listViewLabels2, "listViewLabels2");
			this.listViewLabels2.FullRowSelect = true;
			this.listViewLabels2.HideSelection = false;
			this.listViewLabels2.Name = "listViewLabels2";
			this.listViewLabels2.OwnerDraw = true;
			this.listViewLabels2.SmallImageList = smallImageList;
			this.listViewLabels2.Sorting = SortOrder.Ascending;
			this.listViewLabels2.UseCompatibleStateImageBehavior = false;
			this.listViewLabels2.View = System.Windows.Forms.View.Details;
			this.listViewLabels2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
			this.listViewLabels2.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedIndexChanged);
			this.listViewLabels2.DoubleClick += new System.EventHandler(this.OnListViewDoubleClicked);
			this.listViewLabels2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListViewKeyDown);
			this.listViewLabels2.MouseDown += new MouseEventHandler(this.OnListViewMouseDown);
			// 
			// navBarGroupControlContainerLabelEditor
			// 
			this.navBarGroupControlContainerLabelEditor.Controls.Add(this.listViewLabels3);
			this.navBarGroupControlContainerLabelEditor.Name = "navBarGroupControlContainerLabelEditor";
			resources.ApplyResources(this.navBarGroupControlContainerLabelEditor, "navBarGroupControlContainerLabelEditor");
			// 
			// listViewLabels3
			// 
			this.listViewLabels3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewLabels3.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.listViewLabels3, "listViewLabels3");
			this.listViewLabels3.FullRowSelect = true;
			this.listViewLabels3.HideSelection = false;
			this.listViewLabels3.Name = "listViewLabels3";
			this.listViewLabels3.OwnerDraw = true;
			this.listViewLabels3.SmallImageList = smallImageList;
			this.listViewLabels3.Sorting = SortOrder.Ascending;
			this.listViewLabels3.UseCompatibleStateImageBehavior = false;
			this.listViewLabels3.View = System.Windows.Forms.View.Details;
			this.listViewLabels3.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
			this.listViewLabels3.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedIndexChanged);
			this.listViewLabels3.DoubleClick += new System.EventHandler(this.OnListViewDoubleClicked);
			this.listViewLabels3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListViewKeyDown);
			this.listViewLabels3.MouseDown += new MouseEventHandler(this.OnListViewMouseDown);
			// 
			// navBarGroupControlContainerLabelTagsEditor
			// 
			this.navBarGroupControlContainerLabelTagsEditor.Controls.Add(this.listViewLabels4);
			this.navBarGroupControlContainerLabelTagsEditor.Name = "navBarGroupControlContainerLabelTagsEditor";
			resources.ApplyResources(this.navBarGroupControlContainerLabelTagsEditor, "navBarGroupControlContainerLabelTagsEditor");
			// 
			// listViewLabels4
			// 
			this.listViewLabels4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewLabels4.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.listViewLabels4, "listViewLabels4");
			this.listViewLabels4.FullRowSelect = true;
			this.listViewLabels4.HideSelection = false;
			this.listViewLabels4.Name = "listViewLabels4";
			this.listViewLabels4.OwnerDraw = true;
			this.listViewLabels4.SmallImageList = smallImageList;
			this.listViewLabels4.Sorting = SortOrder.Ascending;
			this.listViewLabels4.UseCompatibleStateImageBehavior = false;
			this.listViewLabels4.View = System.Windows.Forms.View.Details;
			this.listViewLabels4.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
			this.listViewLabels4.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedIndexChanged);
			this.listViewLabels4.DoubleClick += new System.EventHandler(this.OnListViewDoubleClicked);
			this.listViewLabels4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListViewKeyDown);
			this.listViewLabels4.MouseDown += new MouseEventHandler(this.OnListViewMouseDown);
			// 
			// navBarGroupPlaced
			// 
			resources.ApplyResources(this.navBarGroupPlaced, "GK8_Legend");
			this.navBarGroupPlaced.ControlContainer = this.navBarGroupControlContainer2;
			this.navBarGroupPlaced.GroupClientHeight = 80;
			this.navBarGroupPlaced.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroupPlaced.Name = "navBarGroupPlaced";
			// 
			// navBarGroupSmartPlaced
			// 
			resources.ApplyResources(this.navBarGroupSmartPlaced, "SbDick");
			this.navBarGroupSmartPlaced.ControlContainer = this.navBarGroupControlContainerLabelEditor;
			this.navBarGroupSmartPlaced.GroupClientHeight = 80;
			this.navBarGroupSmartPlaced.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroupSmartPlaced.Name = "SbDick";
			// 
			// navBarGroupPB
			// 
			resources.ApplyResources(this.navBarGroupPB, "navBarGroupPB");
			this.navBarGroupPB.ControlContainer = this.navBarGroupControlContainerLabelTagsEditor;
			this.navBarGroupPB.GroupClientHeight = 80;
			this.navBarGroupPB.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroupPB.Name = "navBarGroupPB";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			this.imageList1.Images.SetKeyName(9, "");
			this.imageList1.Images.SetKeyName(10, "");
			this.imageList1.Images.SetKeyName(11, "");
			// 
			// LabelManagerCtrl
			// 
			this.Controls.Add(this.navBarControl);
			this.Name = "LabelManagerCtrl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.OnControlLoad);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
			this.navBarControl.ResumeLayout(false);
			this.navBarGroupControlContainer1.ResumeLayout(false);
			this.navBarGroupControlContainer2.ResumeLayout(false);
			this.navBarGroupControlContainerLabelEditor.ResumeLayout(false);
			this.navBarGroupControlContainerLabelTagsEditor.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Icon index in imageList1 for the first group. TABLE and MAP get 8, and every other chart
		/// type gets 0.
		/// </summary>
		private int GetOwnIconIndex(ChartTypeEnum chartType)
		{
			switch (chartType)
			{
				case ChartTypeEnum.TABLE:
				case ChartTypeEnum.MAP:
					return 8;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Icon index for the second group. TABLE and MAP get 9, and every other chart type gets 1.
		/// </summary>
		private int GetOwnValuesIconIndex(ChartTypeEnum chartType)
		{
			switch (chartType)
			{
				case ChartTypeEnum.TABLE:
				case ChartTypeEnum.MAP:
					return 9;
				default:
					return 1;
			}
		}
		/// <summary>
		/// Icon index for the third group. TABLE and MAP get 10, and every other chart type gets 2.
		/// </summary>
		private int GetTotalsIconIndex(ChartTypeEnum chartType)
		{
			switch (chartType)
			{
				case ChartTypeEnum.TABLE:
				case ChartTypeEnum.MAP:
					return 10;
				default:
					return 2;
			}
		}
		/// <summary>
		/// Chart types not listed here fall through to IconIndex.Misc, which is 3.
		/// </summary>
		private int GetMiscIconIndex(ChartTypeEnum chartType)
		{
			switch (chartType)
			{
				case ChartTypeEnum.BUBBLE:
					return (int)IconIndex.Bubble;
				case ChartTypeEnum.SCATTER:
					return (int)IconIndex.Scatter;
				case ChartTypeEnum.LINE:
					return (int)IconIndex.Line;
				case ChartTypeEnum.PIE:
					return (int)IconIndex.Pie;
				case ChartTypeEnum.TABLE:
				case ChartTypeEnum.MAP:
					return (int)IconIndex.Gantt;
			}
			return (int)IconIndex.Misc;
		}
		/// <summary>
		/// otype must be a boxed ChartTypeEnum, or the cast throws InvalidCastException.
		/// </summary>
		public void SetMiscIcon(object otype)
		{
			ChartTypeEnum type = (ChartTypeEnum)otype;

			// Only visible groups get a per-position icon. Hidden groups keep their previous
			// SmallImageIndex.
			if (navBarGroupPB.Visible)
				navBarGroupPB.SmallImageIndex = GetMiscIconIndex(type);

			if (navBarGroupSmartPlaced.Visible)
				navBarGroupSmartPlaced.SmallImageIndex = GetTotalsIconIndex(type);

			if (navBarGroupPlaced.Visible)
				navBarGroupPlaced.SmallImageIndex = GetOwnValuesIconIndex(type);

			if (navBarLabelManager.Visible)
				navBarLabelManager.SmallImageIndex = GetOwnIconIndex(type);

			// After that, the group whose caption is the Misc resource is overwritten with the
			// misc icon, and the first match wins. For example, with a PIE chart and
			// navBarGroupSmartPlaced captioned Misc, that group first gets 2 from
			// GetTotalsIconIndex and then 7, IconIndex.Pie.
			NavBarGroup miscGroup = null;
			if (navBarGroupPB.Caption.Equals(Resources.Misc))
				miscGroup = navBarGroupPB;
			else if (navBarGroupSmartPlaced.Caption.Equals(Resources.Misc))
				miscGroup = navBarGroupSmartPlaced;
			else if (navBarGroupPlaced.Caption.Equals(Resources.Misc))
				miscGroup = navBarGroupPlaced;
			else if (navBarGroupPlaced.Caption.Equals(Resources.Legend))
				miscGroup = navBarGroupPlaced;

			if (miscGroup != null)
				miscGroup.SmallImageIndex = GetMiscIconIndex(type);
		}

		public ListViewItem GetLabelItem(IWizLabel label)
		{
			return null;
		}

		/// <summary>
		/// Unhooking the handler first keeps these programmatic clears from running the cross-view
		/// clearing and from raising ViewSelectedIndexChange.
		/// </summary>
		public void ClearSelectedLabels()
		{
			listViewLabels.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
			listViewLabels2.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
			listViewLabels3.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
			listViewLabels4.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
			listViewLabels.SelectedItems.Clear();
			listViewLabels2.SelectedItems.Clear();
			listViewLabels3.SelectedItems.Clear();
			listViewLabels4.SelectedItems.Clear();
			listViewLabels.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			listViewLabels2.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			listViewLabels3.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			listViewLabels4.SelectedIndexChanged += OnListViewSelectedIndexChanged;
		}

		/// <summary>
		/// Empties only the backing stores. The list views keep their rows until ClearListViewItems
		/// or UpdateLists runs.
		/// </summary>
		public void ClearItems()
		{
			labels.Clear();
			unplacedLabels.Clear();
			smartPlacedLabels.Clear();
			this.hiddenLabels.Clear();
		}
		/// <summary>
		/// Clears only the visible rows. The backing stores stay intact, so UpdateLists can rebuild
		/// from them.
		/// </summary>
		private void ClearListViewItems()
		{
			listViewLabels.Items.Clear();
			listViewLabels2.Items.Clear();
			listViewLabels3.Items.Clear();
			listViewLabels4.Items.Clear();
		}

		/// <summary>
		/// Wraps a label in a new row and stores it in the store for the given view. It does not
		/// touch any list view, so UpdateLists must run before the row appears. str supplies the
		/// column texts, and the label becomes the Tag that FilterResult and the label getters cast
		/// back.
		/// </summary>
		public void AddListViewItem(LabelManagerListViewsEnum listview, IWizLabel label, string[] str)
		{
			try
			{
				ListViewItem item = new ListViewItem(str);
				item.Tag = label;
				// The initial selection follows the label's own ISelectable state. label must
				// implement ISelectable, or the cast throws and the catch drops the row.
				item.ImageIndex = GetLabelIconIndex(label);
				item.Selected = ((ISelectable)label).Selected;

				// Current and any other unlisted value store nothing.
				switch (listview)
				{
					case LabelManagerListViewsEnum.All:
						if (labels.Contains(item))
							labels.Remove(item);
						labels.Add(item);
						break;
					case LabelManagerListViewsEnum.Placed:
						if (unplacedLabels.Contains(item))
							unplacedLabels.Remove(item);
						unplacedLabels.Add(item);
						break;
					case LabelManagerListViewsEnum.SmartPlaced:
						if (smartPlacedLabels.Contains(item))
							smartPlacedLabels.Remove(item);
						smartPlacedLabels.Add(item);
						break;
					case LabelManagerListViewsEnum.Hidden:
						if (this.hiddenLabels.Contains(item))
							hiddenLabels.Remove(item);
						hiddenLabels.Add(item);
						break;
				}
			}
			catch (Exception)
			{	// do nothing - at this point, ignore
			}
		}
		/// <summary>
		/// Rebuilds all four views from their backing stores under the current filter. Every view
		/// is suspended first, so it does no redraw or event work during the bulk change, and all
		/// four are resumed at the end.
		/// </summary>
		public void UpdateLists()
		{
			int count = 0;
			int r;

			ListViewItem[] items;
			//Suspend Layout
			SuspendLayout(LabelManagerListViewsEnum.All);
			SuspendLayout(LabelManagerListViewsEnum.Placed);
			SuspendLayout(LabelManagerListViewsEnum.SmartPlaced);
			SuspendLayout(LabelManagerListViewsEnum.Hidden);
			ClearListViewItems();

			DebugControl.performanceMonitor.StartWatch("UpdateLists");
			//Get Count
			for (r = 0; r < labels.Count; r++)
			{
				if (FilterResult((ListViewItem)labels[r]))
					count++;
			}
			//Add Items
			items = new ListViewItem[count];
			// The counter is reused as the write position for the second pass.
			count = 0;
			for (r = 0; r < labels.Count; r++)
			{
				if (FilterResult((ListViewItem)labels[r]))
				{
					items[count] = (ListViewItem)labels[r];
					count++;
				}
			}
			//Fill in listview
			listViewLabels.Items.AddRange(items);
			DebugControl.performanceMonitor.StopWatchAndLog("UpdateLists - placed");
			// The other three views are filled one row at a time. The Contains check skips a row
			// that is already present in that view.
			foreach (ListViewItem item in unplacedLabels)
			{
				if (FilterResult(item))
				{
					if (!listViewLabels2.Items.Contains(item))
						listViewLabels2.Items.Add(item);
				}
			}
			//Fill in SMARTPALCEDlistview
			foreach (ListViewItem item in smartPlacedLabels)
			{
				if (FilterResult(item))
				{
					if (!listViewLabels3.Items.Contains(item))
						listViewLabels3.Items.Add(item);
				}
			}
			foreach (ListViewItem item in hiddenLabels)
			{
				if (FilterResult(item))
				{
					if (!listViewLabels4.Items.Contains(item))
						listViewLabels4.Items.Add(item);
				}
			}
			//Resume Layout
			ResumeLayout(LabelManagerListViewsEnum.All);
			ResumeLayout(LabelManagerListViewsEnum.Placed);
			ResumeLayout(LabelManagerListViewsEnum.SmartPlaced);
			ResumeLayout(LabelManagerListViewsEnum.Hidden);

		}
		/// <summary>
		/// Picks the row icon in smallImageList from the label status. Statuses not listed give -1,
		/// which shows no image, and index 0 is never returned.
		/// </summary>
		private static int GetLabelIconIndex(IWizLabel item)
		{
			if (item.Status == LabelStatusEnum.IsMoved)
				return 1;
			if (item.Status == LabelStatusEnum.IsEdited)
				return 2;
			if (item.Status == LabelStatusEnum.IsSmartPlaced)
				return 3;
			if (item.Status == LabelStatusEnum.IsHidden)
				return 4;
			if (item.Status == LabelStatusEnum.IsAnnotated)
				return 5;

			if (item.Status == LabelStatusEnum.IsFloating)
				return 6;

			return -1;
		}
		/// <summary>
		/// Decides whether a stored row shows under the current statusFilter by comparing the Tag
		/// label's Status with the single LabelStatusEnum value paired to that filter. The Tag must
		/// be a WizLabel, or the cast throws.
		/// </summary>
		private bool FilterResult(ListViewItem item)
		{
			WizLabel label;
			LabelManagerStatusFilterEnum m_filter;

			m_filter = statusFilter;
			label = (WizLabel)item.Tag;

			switch (m_filter)
			{
				case LabelManagerStatusFilterEnum.Status_ALL:		return true;
				case LabelManagerStatusFilterEnum.Status_Edited:	return label.Status == LabelStatusEnum.IsEdited;
				case LabelManagerStatusFilterEnum.Status_Hidden:	return label.Status == LabelStatusEnum.IsHidden;
				case LabelManagerStatusFilterEnum.Status_Placed:	return label.Status == LabelStatusEnum.IsAttached;
				case LabelManagerStatusFilterEnum.Status_Unplaced:	return label.Status == LabelStatusEnum.IsFloating;
				case LabelManagerStatusFilterEnum.Status_SmartPlaced: return label.Status == LabelStatusEnum.IsSmartPlaced;
				case LabelManagerStatusFilterEnum.Status_Annotated:	return label.Status == LabelStatusEnum.IsAnnotated;
				case LabelManagerStatusFilterEnum.Status_Moved:		return label.Status == LabelStatusEnum.IsMoved;
				case LabelManagerStatusFilterEnum.Status_Other:		return label.Status == LabelStatusEnum.IsMinimized;
				case LabelManagerStatusFilterEnum.Status_Resized:	return label.Status == LabelStatusEnum.IsLocked;
				default: return false;
			}
		}

		/// <summary>
		/// Sets the caption text color of the group that hosts the given view. Current and any
		/// other unlisted value change nothing.
		/// </summary>
		public void SetNavigationPane1ButtonColor(LabelManagerListViewsEnum listview, Color color)
		{
			switch (listview)
			{
				default:
					return;
				case LabelManagerListViewsEnum.SmartPlaced:
					{
						navBarGroupSmartPlaced.Appearance.ForeColor = color;
						return;
					}
				case LabelManagerListViewsEnum.Hidden:
					{
						navBarGroupPB.Appearance.ForeColor = color;
						return;
					}
				case LabelManagerListViewsEnum.All:
					{
						navBarLabelManager.Appearance.ForeColor = color;
						return;
					}
				case LabelManagerListViewsEnum.Placed:
					{
						navBarGroupPlaced.Appearance.ForeColor = color;
						break;
					}
			}
		}
		/// <summary>
		/// Current is resolved through CurrentView. Any unlisted value gives null, so callers must
		/// check for it. The three getters below follow the same mapping.
		/// </summary>
		public ListView.SelectedListViewItemCollection GetSelectedItems(LabelManagerListViewsEnum listview)
		{
			LabelManagerListViewsEnum view = listview;

			switch (view)
			{
				case LabelManagerListViewsEnum.All:
					return listViewLabels.SelectedItems;
				case LabelManagerListViewsEnum.Placed:
					return listViewLabels2.SelectedItems;
				case LabelManagerListViewsEnum.SmartPlaced:
					return listViewLabels3.SelectedItems;
				case LabelManagerListViewsEnum.Hidden:
					return listViewLabels4.SelectedItems;
				case LabelManagerListViewsEnum.Current:
					return GetSelectedItems(CurrentView);
				default:
					return null;
			}
		}

		public ListView.ListViewItemCollection GetListViewItems(LabelManagerListViewsEnum listview)
		{
			LabelManagerListViewsEnum view = listview;

			switch (view)
			{
				case LabelManagerListViewsEnum.All:
					return listViewLabels.Items;
				case LabelManagerListViewsEnum.Placed:
					return listViewLabels2.Items;
				case LabelManagerListViewsEnum.SmartPlaced:
					return listViewLabels3.Items;
				case LabelManagerListViewsEnum.Hidden:
					return listViewLabels4.Items;
				case LabelManagerListViewsEnum.Current:
					return GetListViewItems(CurrentView);
				default:
					return null;
			}
		}
		/// <summary>
		/// Returns the backing store itself, not a copy, so a caller that changes it changes what
		/// UpdateLists will show.
		/// </summary>
		public ArrayList GetAllItemsForListView(LabelManagerListViewsEnum listview)
		{
			LabelManagerListViewsEnum view = listview;

			switch (view)
			{
				case LabelManagerListViewsEnum.All:
					return labels;
				case LabelManagerListViewsEnum.Placed:
					return unplacedLabels;
				case LabelManagerListViewsEnum.SmartPlaced:
					return smartPlacedLabels;
				case LabelManagerListViewsEnum.Hidden:
					return hiddenLabels;
				case LabelManagerListViewsEnum.Current:
					return GetAllItemsForListView(CurrentView);
				default:
					return null;
			}
		}

		public ListView.SelectedIndexCollection GetSelectedIndices(LabelManagerListViewsEnum listview)
		{
			LabelManagerListViewsEnum view = listview;

			switch (view)
			{
				case LabelManagerListViewsEnum.All:
					return listViewLabels.SelectedIndices;
				case LabelManagerListViewsEnum.Placed:
					return listViewLabels2.SelectedIndices;
				case LabelManagerListViewsEnum.SmartPlaced:
					return listViewLabels3.SelectedIndices;
				case LabelManagerListViewsEnum.Hidden:
					return listViewLabels4.SelectedIndices;
				case LabelManagerListViewsEnum.Current:
					return GetSelectedIndices(CurrentView);
				default:
					return null;
			}
		}
		/// <summary>
		/// The default label shares the case 4 body, so every buttonCount runs the same code.
		/// Visibility comes from buttonCount: with 2, the first two groups are visible and the last
		/// two are hidden. A group is shown in the navigation pane only if it is visible and
		/// SystemOptions.isButtonVisible accepts its caption string, which may be null here even
		/// though the caption itself falls back to "".
		/// </summary>
		public void SetupControlButtons(string str1, string str2, string str3, string str4, int buttonCount)
		{
			switch (buttonCount)
			{
				default:
				case 4:
					navBarControl.SuspendLayout();

					navBarLabelManager.Caption = (str1 == null ? "" : str1);
					navBarGroupPlaced.Caption = (str2 == null ? "" : str2);
					navBarGroupSmartPlaced.Caption = (str3 == null ? "" : str3);
					navBarGroupPB.Caption = (str4 == null ? "" : str4);

					navBarLabelManager.Visible = (buttonCount >= 1);
					navBarLabelManager.NavigationPaneVisible = ((buttonCount >= 1) && SystemOptions.isButtonVisible(str1));
					navBarGroupPlaced.Visible = (buttonCount >= 2);
					navBarGroupPlaced.NavigationPaneVisible = ((buttonCount >= 2) && SystemOptions.isButtonVisible(str2));
					navBarGroupSmartPlaced.Visible = (buttonCount >= 3);
					navBarGroupSmartPlaced.NavigationPaneVisible = ((buttonCount >= 3) && SystemOptions.isButtonVisible(str3));
					navBarGroupPB.Visible = (buttonCount >= 4);
					navBarGroupPB.NavigationPaneVisible = ((buttonCount >= 4) && SystemOptions.isButtonVisible(str4));
					navBarControl.NavigationPaneMaxVisibleGroups = SystemOptions.GetLablelMgrMaxButtons();
					navBarControl.ResumeLayout();
					break;
			}
		}
		/// <summary>
		/// Saves the pane visibility of the first buttonCount groups, keyed by caption, plus the
		/// maximum number of visible groups. This is the same caption that SetupControlButtons
		/// passes to isButtonVisible.
		/// </summary>
		public void SaveControlButtonLayout(int buttonCount)
		{
			if (buttonCount >= 1)
				SystemOptions.SaveLablelMgrButtonState(navBarLabelManager.Caption, navBarLabelManager.NavigationPaneVisible, "");
			if (buttonCount >= 2)
				SystemOptions.SaveLablelMgrButtonState(navBarGroupPlaced.Caption, navBarGroupPlaced.NavigationPaneVisible, "");
			if (buttonCount >= 3)
				SystemOptions.SaveLablelMgrButtonState(navBarGroupSmartPlaced.Caption, navBarGroupSmartPlaced.NavigationPaneVisible, "");
			if (buttonCount >= 4)
				SystemOptions.SaveLablelMgrButtonState(navBarGroupPB.Caption, navBarGroupPB.NavigationPaneVisible, "");
			SystemOptions.SaveLablelMgrMaxButtons(navBarControl.NavigationPaneMaxVisibleGroups);
		}

		/// <summary>
		/// Hides the bar while group visibility changes, then forces a repaint and shows it again.
		/// The fourth group shows only when buttonCount is exactly 4, while the others need 1, 2 or
		/// 3 or more.
		/// </summary>
		public void SetupControlButtonCount(int buttonCount)
		{
			navBarControl.Hide();
			navBarLabelManager.Visible = (buttonCount >= 1);
			navBarGroupPlaced.Visible = (buttonCount >= 2);
			navBarGroupSmartPlaced.Visible = (buttonCount >= 3);
			navBarGroupPB.Visible = (buttonCount == 4);
			navBarControl.Update();
			navBarControl.Refresh();
			navBarControl.Show();
		}
		public void SetupControlButtonText(string str1, string str2)
		{
			SetupControlButtonText(str1, str2, null, null);
		}
		public void SetupControlButtonText(string str1, string str2, string str3)
		{
			SetupControlButtonText(str1, str2, str3, null);
		}
		/// <summary>
		/// A null caption becomes "", so the shorter overloads blank out the groups they omit.
		/// </summary>
		public void SetupControlButtonText(string str1, string str2, string str3, string str4)
		{
			navBarControl.SuspendLayout();

			navBarLabelManager.Caption = (str1 == null ? "" : str1);
			navBarGroupPlaced.Caption = (str2 == null ? "" : str2);
			navBarGroupSmartPlaced.Caption = (str3 == null ? "" : str3);
			navBarGroupPB.Caption = (str4 == null ? "" : str4);
			navBarControl.ResumeLayout();
		}
		/// <summary>
		/// The index is the group's position in the bar, from 0 to 3.
		/// </summary>
		public int SelectedViewIndex
		{
			get
			{
				// The first expanded group wins. When no group is expanded, the result is 0.
				if (navBarLabelManager.Expanded)
					return 0;
				if (navBarGroupPlaced.Expanded)
					return 1;
				if (navBarGroupSmartPlaced.Expanded)
					return 2;
				if (navBarGroupPB.Expanded)
					return 3;
				return 0;
			}
			set
			{
				// Unhooking first keeps each Expanded assignment from calling SetActiveListView
				// through OnNavGroup1Collapsing. The += at the end is also the only place the
				// handler is attached, so the first set turns the group-change tracking on.
				navBarControl.ActiveGroupChanged -= OnNavGroup1Collapsing;
				navBarLabelManager.Expanded = (value == 0);
				navBarGroupPlaced.Expanded = (value == 1);
				navBarGroupSmartPlaced.Expanded = (value == 2);
				navBarGroupPB.Expanded = (value == 3);
				navBarControl.ActiveGroupChanged += OnNavGroup1Collapsing;
				this.Invalidate();
			}
		}
		/// <summary>
		/// detail must be a LabelManagerCtrlListViewDetails. Otherwise details is null and reading
		/// CtrlItems throws.
		/// </summary>
		public void AddListViewDetails(LabelManagerListViewsEnum listview, object detail)
		{
			LabelManagerCtrlListViewDetails details;
			double width;
			double gridwidth;
			WizListView list;
			LabelManagerCtrlItem ctrlItem;

			list = GetWizListViewFromListView(listview);
			details = detail as LabelManagerCtrlListViewDetails;
			list.BeginUpdate();
			// The view's columns are rebuilt from the details, and rows are not re-added here.
			list.Reset();
			gridwidth = list.Width;
			foreach (LabelManagerCtrlItem item in details.CtrlItems)
			{
				ctrlItem = (LabelManagerCtrlItem)item;
				width = Settings.WizardPath.GetListViewWidth(String.Format("{0}.{1}", list.Name, ctrlItem.Text));
				// A saved width of 0 means none was stored, so the item's Width is scaled by the
				// current list width. For example, with a list 400 pixels wide and an item Width
				// of 0.25, the column gets 100.
				if (width == 0)
					width = gridwidth * ctrlItem.Width;
				list.AddNewColumn(ctrlItem.Text, System.Convert.ToInt32(width), ctrlItem.ColumnDataType);
			}
			list.EndUpdate();
			list.Invalidate();
		}
		private static string GetSavedSizeKey(string name, string text)
		{
			return name + "." + text;
		}
		/// <summary>
		/// Scrolls the current view so that index is the top row. Any failure, such as a bad index,
		/// is ignored.
		/// </summary>
		public void EnsureVisible(int index)
		{
			try
			{
				WizListView view = GetWizListViewFromListView(LabelManagerListViewsEnum.Current);
				view.SetTopIndex(index);
			}
			catch (System.Exception)
			{	// ignore
			}
		}
		/// <summary>
		/// Pairs with ResumeLayout. BeginUpdate stops redraws, and SuppressEvents is set on the
		/// WizListView while rows change in bulk.
		/// </summary>
		public void SuspendLayout(LabelManagerListViewsEnum listview)
		{
			WizListView list = GetWizListViewFromListView(listview);
			list.BeginUpdate();
			list.SuppressEvents = true;
			list.SuspendLayout();
		}
		public void ResumeLayout(LabelManagerListViewsEnum listview)
		{
			WizListView list = GetWizListViewFromListView(listview);
			list.EndUpdate();
			list.SuppressEvents = false;
			list.ResumeLayout();
		}
		public void ViewSelectAll()
		{
		}

		/// <summary>
		/// Current resolves once through CurrentView, and any unlisted value gives null.
		/// </summary>
		private WizListView GetWizListViewFromListView(LabelManagerListViewsEnum b)
		{
			LabelManagerListViewsEnum view = b;

			switch (view)
			{
				case LabelManagerListViewsEnum.All:
					return listViewLabels;
				case LabelManagerListViewsEnum.Placed:
					return listViewLabels2;
				case LabelManagerListViewsEnum.SmartPlaced:
					return listViewLabels3;
				case LabelManagerListViewsEnum.Hidden:
					return listViewLabels4;
				case LabelManagerListViewsEnum.Current:
					return GetWizListViewFromListView(this.CurrentView);
				default:
					return null;
			}
		}
		private LabelManagerListViewsEnum CurrentView
		{
			get
			{
				return currentView;
			}
			set
			{
				// Storing Current would make the Current lookups call themselves without end, so
				// it is turned into All.
				if (value == LabelManagerListViewsEnum.Current)
				{
					currentView = LabelManagerListViewsEnum.All;
					return;
				}
				currentView = value;
			}
		}

		/// <summary>
		/// Loads an icon embedded in this control's assembly under the resource name "&lt;assembly
		/// name&gt;.Resources.&lt;name&gt;".
		/// </summary>
		private Icon GetIcon(string name)
		{
			Assembly assm = this.GetType().Assembly;
			AssemblyName asmName = assm.GetName();
			return new Icon(assm.GetManifestResourceStream(asmName.Name + ".Resources." + name));
		}

		public void SaveLayout()
		{
			SystemOptions.SaveLablelMgrLayout();
		}
		/// <summary>
		/// Returns the index of the first visible row in the current view, or -1 if the view has no
		/// rows or the lookup fails.
		/// </summary>
		public int GetCurrentTopItemIndex()
		{
			try
			{
				int index = -1;
				WizListView currView = GetWizListViewFromListView(CurrentView);
				if (currView.TopItem != null)
					index = currView.TopItem.Index;
				return index;
			}
			catch (System.Exception)
			{
				return -1;
			}
		}
		/// <summary>
		/// Refreshes the rows of the current view from their labels. The last column shows
		/// StatusAsString, the icon follows the status, and the row is selected when the label or
		/// its home rect is selected. Rows that no longer pass the filter are removed from the view
		/// but stay in the backing store.
		/// </summary>
		public void UpdateCurrentListViewItems()
		{
			WizListView currView;
			ListViewItem.ListViewSubItem newLocationItem;

			currView = GetWizListViewFromListView(CurrentView);
			ListView.ListViewItemCollection items = GetListViewItems(CurrentView);
			foreach (ListViewItem item in items)
			{
				IWizLabel label = item.Tag as IWizLabel;
				item.SubItems[item.SubItems.Count - 1].Text = label.StatusAsString;
				item.ImageIndex = GetLabelIconIndex(label);
				item.Selected = ((ISelectable)label).Selected || label.IsHomeRectSelected;

				newLocationItem = (ListViewItem.ListViewSubItem)item.SubItems[0];
				newLocationItem.Tag = null;
				if (!FilterResult(item))
					currView.Items.Remove(item);
			}
		}
		/// <summary>
		/// The order matters: CurrentView must point at the new view before its rows are refreshed.
		/// </summary>
		public void SetActiveListView(LabelManagerListViewsEnum view)
		{
			CurrentView = view;
			UpdateCurrentListViewItems();
		}

		#region Event Handlers

		/// <summary>
		/// Runs on ActiveGroupChanged once SelectedViewIndex has attached it. Each expanded group
		/// calls SetActiveListView in turn, so if several are expanded, the last one checked
		/// decides CurrentView.
		/// </summary>
		private void OnNavGroup1Collapsing(object sender, NavBarGroupEventArgs e)
		{
			if (navBarLabelManager.Expanded)
				SetActiveListView(LabelManagerListViewsEnum.All);
			if (navBarGroupPlaced.Expanded)
				SetActiveListView(LabelManagerListViewsEnum.Placed);
			if (navBarGroupSmartPlaced.Expanded)
				SetActiveListView(LabelManagerListViewsEnum.SmartPlaced);
			if (navBarGroupPB.Expanded)
				SetActiveListView(LabelManagerListViewsEnum.Hidden);
		}

		/// <summary>
		/// A click on a new column sorts ascending. Another click on the same column flips the
		/// direction. For example, a second click on column 2 gives descending, and a later click
		/// on column 0 gives ascending again.
		/// </summary>
		private void OnColumnClick(object sender, ColumnClickEventArgs e)
		{
			WizListView list = sender as WizListView;
			if (list == null)
				return;

			list.InSort = true;

			if (e.Column != list.SortByColumn)
			{
				list.SortByColumn = e.Column;
				list.Sorting = SortOrder.Ascending;
			}
			else
			{
				if (list.Sorting == SortOrder.Ascending)
				{
					list.Sorting = SortOrder.Descending;
				}
				else
				{
					list.Sorting = SortOrder.Ascending;
				}
			}

			list.Sort();

			// When the column has type data, a comparer for that type and the chosen direction is
			// installed, and the header then shows the sort arrow. InSort stays true for this
			// whole block.
			WizListView.WizColumn wcol = (WizListView.WizColumn)list.ColumnTypes[e.Column];
			if (wcol.col != null)
				list.ListViewItemSorter = new WizListView.ListViewItemComparer(wcol, list.Sorting);
			list.UpdateSortIndicator(e.Column);
			list.InSort = false;
		}

		private void OnListViewDoubleClicked(object sender, EventArgs e)
		{
			OnListViewDoubleClicked(sender as WizListView, e);
		}

		/// <summary>
		/// Keeps only one view with a selection. Each other view has the handler removed before its
		/// selection is cleared, so the clear does not trigger this method again or raise a second
		/// outward event.
		/// </summary>
		private void OnListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			// clear the selections of all list views but the sending one
			if (sender != listViewLabels)
			{
				listViewLabels.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
				listViewLabels.SelectedItems.Clear();
				listViewLabels.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			}
			if (sender != listViewLabels2)
			{
				listViewLabels2.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
				listViewLabels2.SelectedItems.Clear();
				listViewLabels2.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			}
			if (sender != listViewLabels3)
			{
				listViewLabels3.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
				listViewLabels3.SelectedItems.Clear();
				listViewLabels3.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			}
			if (sender != listViewLabels4)
			{
				listViewLabels4.SelectedIndexChanged -= OnListViewSelectedIndexChanged;
				listViewLabels4.SelectedItems.Clear();
				listViewLabels4.SelectedIndexChanged += OnListViewSelectedIndexChanged;
			}

			// The outward event fires once, with the view whose selection actually changed.
			OnListViewSelectedIndexChanged(sender as WizListView, e);
		}
		private void OnControlLoad(object sender, EventArgs e)
		{
			// NOP
		}

		/// <summary>
		/// A right button press is forwarded as this control's own MouseDown, with coordinates
		/// relative to the list view. Every press, whatever the button, raises GotMouseFocus.
		/// </summary>
		private void OnListViewMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				OnMouseDown(e);
			}
			OnGotMouseFocused(e);
		}
		private void OnListViewGotFocus(object sender, EventArgs e)
		{
			OnGotMouseFocused(e);
		}
		/// <summary>
		/// Ctrl+A selects every row of the view that got the key. Any other key is ignored.
		/// </summary>
		private void OnListViewKeyDown(object sender, KeyEventArgs e)
		{
			Keys keys;

			keys = e.KeyCode;
			if (keys != Keys.A)
				return;

			// SelectAll
			if ((ModifierKeys & Keys.Control) == Keys.Control)
			{
				foreach (ListViewItem i in ((WizListView)sender).Items)
					i.Selected = true;
			}
		}

		#endregion
		/// <summary>
		/// Pushes each label's selection state onto its row in the current view. Writing only when
		/// the value differs avoids needless selection-change events, and row focus is cleared on
		/// every row.
		/// </summary>
		public void RefreshListViewItemSelections()
		{
			ListView.ListViewItemCollection items = GetListViewItems(LabelManagerListViewsEnum.Current);
			if (items == null)
				return;

			foreach (ListViewItem item in items)
			{
				IWizLabel label = item.Tag as IWizLabel;
				// A label counts as selected when it is selected itself or when its home rect is
				// selected.
				bool selected = ((ISelectable)label).Selected ? true : label.IsHomeRectSelected;
				if (item.Selected != selected)
					item.Selected = selected;
				if (item.Focused)
					item.Focused = false;
			}
		}
		/// <summary>
		/// Collects the labels of the selected rows in the current view and marks them selected on
		/// the label side. Floating and hidden labels are marked through IsHomeRectSelected, and
		/// all other labels through ISelectable.Selected. On any exception the result is an empty
		/// array.
		/// </summary>
		public IWizLabel[] GetSelectedLabels()
		{
			IWizLabel[] labels;
			int idx = 0, i = 0;
			ListViewItem item;

			try
			{
				ListView.SelectedListViewItemCollection items = GetSelectedItems(LabelManagerListViewsEnum.Current);
				labels = new IWizLabel[items.Count];
				for (i = 0; i < items.Count; i++)
				{
					item = items[i];
					IWizLabel label = (IWizLabel)item.Tag;
					if (item.Selected)
					{
						if (label.Status == LabelStatusEnum.IsFloating || label.Status == LabelStatusEnum.IsHidden)
							label.IsHomeRectSelected = true;
						else
							((ISelectable)label).Selected = true;
						labels[idx] = label;
						idx++;
					}
				}
				return labels;
			}
			catch ( Exception )
			{
				return new IWizLabel[] {};
			}
		}

		/// <summary>
		/// Returns the labels of the rows currently shown in the given view, in row order. Rows
		/// hidden by the filter are not included.
		/// </summary>
		public IWizLabel[] GetAllLabels(LabelManagerListViewsEnum view)
		{
			IWizLabel[] labels;

			ListView.ListViewItemCollection items = GetListViewItems(view);
			labels = new IWizLabel[items.Count];
			for (int i = 0; i < items.Count; i++)
				labels[i] = (IWizLabel)items[i].Tag;
			return labels;
		}

		#region ILabelManagerCtrl Members


		void ILabelManagerCtrl.Invalidate()
		{
			this.Invalidate();
		}

		#endregion
	}
}
